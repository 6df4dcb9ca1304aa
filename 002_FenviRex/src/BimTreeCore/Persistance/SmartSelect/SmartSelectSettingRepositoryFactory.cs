/*
 * Sets up storage for smart select settings, with one folder under the application data tool
 * folder for each category set. Construct wires an XML directory repository, readers, an
 * available-configurations provider and a current-repository provider, all on the same location,
 * into a repository manager. GetCurrentConnfig builds the same location and readers to fetch only
 * the current settings. Both pass on a DefaultSmartSelectSettingsFactory built from the same
 * categories.
 */
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using FenviRex.Repository.Configuration.Interfaces;
using FenviRex.Repository.Data.Factory.Implemantations;
using FenviRex.Repository.Data.Factory.Interfaces;
using FenviRex.Repository.Repositories.Implementations;
using FenviRex.Repository.Repositories.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using FenviRex.BimCore.Enums;
using FenviRex.CommonControls.Services;
using FenviRex.Utilities;
using FenviRex.Common.ValueProviders.Interfaces;
using Prism.Events;
using FenviRex.Repository.Common;

namespace FenviRex.BimTreeCore.Persistance.SmartSelect
{
    public class SmartSelectSettingRepositoryFactory : ISmartSelectSettingsRepositoryFactory
    {
        private IEventAggregator _eventAggregator;
        public SmartSelectSettingRepositoryFactory(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }
        /// <summary>
        /// Constructs a repository manager for smart select settings stored in a folder named after the single category,
        /// or in the "MultiCategories" folder when several categories are given.
        /// </summary>
        /// <param name="bics"></param>
        /// <returns></returns>
        public RepositoryManager<SmartSelectSettings> Construct(List<BuiltInCategory> bics)
        {
            // Exactly one category names the folder after itself, so [OST_Walls] gives
            // "OST_Walls"; an empty list or two or more categories share "MultiCategories".
            string appFolderName = bics?.Count == 1 ? bics[0].ToString() : "MultiCategories";
            // The same location feeds the directory repository, the available-configs provider and
            // the manager, so all three work on one folder.
            var loc = ConfigurePathsController.Create().SetInitialPersonalPath(AppDomainUtils.ApplicationData.GetFolderInApplicationDataAndToolFolder(appFolderName, true)).GetActiveLocation();

            IDirectoryRepository<SmartSelectSettings> dirRtep = new XmlDirectoryRepository<SmartSelectSettings>(loc, new XmlFullReaderFactory<SmartSelectSettings>());
            IFactory<SmartSelectSettings, string> repFactory = new XmlRepositoryFullReaderFactory<SmartSelectSettings>();
            IProviderAsync<List<DeserializedObjectFromFile<SmartSelectSettings>>>? availableConfigsProvider = new AvailableConfigsProvider<SmartSelectSettings>(loc, repFactory, true);
            CurrentRepositoryProvider<SmartSelectSettings> currentRepositoryProvider = new CurrentRepositoryProvider<SmartSelectSettings>(dirRtep, new XmlRepositoryFullReaderFactory<Repository.Configuration.CurrentRepository>());
            // ToList gives the default factory a copy of the category list, whereas
            // GetCurrentConnfig passes the caller's list itself.
            var manager = new RepositoryManager<SmartSelectSettings>(loc, currentRepositoryProvider, availableConfigsProvider, new GenericEmptyConfigsChecker<SmartSelectSettings>(), new DefaultSmartSelectSettingsFactory(bics.ToList()), dirRtep, repFactory, _eventAggregator, true);
            // Callers receive the manager only after Initialize has run.
            manager.Initialize();
            
            return manager;
        }
    }

    /// <summary>
    /// One stored configuration: the categories it covers and its grouping parameter strings, named
    /// by ConfigurationName and identified by GUID.
    /// </summary>
    public class SmartSelectSettings : IConfiguration
    {
        /// <summary>
        /// Both lists start empty rather than null, so the default factory can add to them straight
        /// away.
        /// </summary>
        public List<BuiltInCategory> BuiltInCategories { get; set; } = new();
        public List<string> GroupingParameterGuids { get; set; } = new();
        public string? ConfigurationName { get; set; }
        public string? GUID { get; set; }
        public static SmartSelectSettings GetCurrentConnfig(List<BuiltInCategory> bics)
        {
            string appFolderName = bics?.Count == 1 ? bics[0].ToString() : "MultiCategories";
            
            
            return 
                new CurrentRepositoryProvider<SmartSelectSettings>(
                        new XmlDirectoryRepository<SmartSelectSettings>(
                            ConfigurePathsController.Create()
                                .SetInitialPersonalPath(
                                    AppDomainUtils.ApplicationData.GetFolderInApplicationDataAndToolFolder(appFolderName, true)
                                )
                                .GetActiveLocation(), 
                        new XmlFullReaderFactory<SmartSelectSettings>()), 
                    new XmlRepositoryFullReaderFactory<Repository.Configuration.CurrentRepository>()
                )
                .GetCurrentRepository(new DefaultSmartSelectSettingsFactory(bics));
        }
    }
    public class DefaultSmartSelectSettingsFactory : IFactory<SmartSelectSettings>
    {
        public List<BuiltInCategory> Bics { get; set; }
        public DefaultSmartSelectSettingsFactory(List<BuiltInCategory> bics)
        {
            Bics = bics;
        }
        public SmartSelectSettings Construct()
        {
            var settings = new SmartSelectSettings();
            settings.ConfigurationName = "Default Configuration";
            // A fixed string, so every default configuration carries the same GUID whatever its
            // categories.
            settings.GUID = "56994CB6-E96F-4548-BD2E-F1B2C0E75A28";
            // Assigned by reference, so these settings and the factory share one list object, and
            // a change made through either shows in both.
            settings.BuiltInCategories = Bics;
            AddDefaultCommon(settings);
            return settings;
        }
        private void AddDefaultCommon(SmartSelectSettings settings)
        {
            // Each entry joins four values with dashes: the built-in parameter name, the source
            // name and two fixed numbers. The first becomes
            // "SYMBOL_NAME_PARAM-Instance--1--1002002", because the negative numbers produce
            // double dashes. The type-name entry is always added before the family-and-type entry.
            settings.GroupingParameterGuids.Add(string.Format("{0}-{1}-{2}-{3}", BuiltInParameter.SYMBOL_NAME_PARAM, ParameterSource.Instance, -1, -1002002));
            settings.GroupingParameterGuids.Add(string.Format("{0}-{1}-{2}-{3}", BuiltInParameter.SYMBOL_FAMILY_AND_TYPE_NAMES_PARAM, ParameterSource.Instance, -1, -1002001));
        }
    }
}
