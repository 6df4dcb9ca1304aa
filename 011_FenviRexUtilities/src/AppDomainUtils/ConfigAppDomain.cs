using System;
using System.Linq;
using FenviRex.Utilities;
using FenviRex.Utilities.Properties;
using Ac.Gui.Controls;
using Ac.Products;
using System.Data;

namespace FenviRex.Utilities.AppDomainUtils
{
    /// <summary>
    /// Shared settings kept as AppDomain data, so every add-in loaded in the same AppDomain sees
    /// the same values.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// Key required for filter the smart docs by language.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// Key required for changing the panel name according to the name of Smart Dock
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        /// <summary>
        /// Key required for returning the name of smart dock in SmartDockPanel.AddPushButtons() method.
        /// </summary>
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";


        /// <summary>
        /// Return the library path Meter or Imperial 
        /// </summary>
        /// <returns>Path to Revit Component Library to calculation in Meters or Imperial</returns>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Returns an empty string when the key is unset.
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.LibraryPathFull","").ToString();
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsRALTEFEN.LibraryPath",path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPath()
        {
            //Dynamo and own application issues
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.LibraryPath", "").ToString();
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("FenviRex.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            //Dynamo and own application issues
            try
            {
                return GetValue("FenviRex.Domain.LibraryPath", "").ToString();
            }
            catch
            {

            }
            //Absolute Value if registy to local app data current user registry is not valid to c++ driver
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            //Dynamo and own application issues
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {

            }
            //Absolute Value if registy to local app data current user registry is not valid to c++ driver
            return "";
        }

        /// <summary>
        /// Values live only in the current AppDomain for the life of the process and are lost on
        /// restart.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                currentDomain.SetData(code, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any stored object is returned through ToString; an unset key or an error returns the
        /// default.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                var data = currentDomain.GetData(code);
                if (data != null)
                {
                    return data.ToString();
                }
                return defaulValue;
            }
            catch
            {

            }
            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // Compared exactly and case-sensitively, so "documentation" does not match.
            if(GetValue("ApplicationData_SubProductRALTEFEN", "")=="DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductE84CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // Checks the sub-product key only; the ApplicationData_SubProductE84CLT key is checked
            // only for DOCUMENTATION.
            if (GetValue("ApplicationData_SubProductRALTEFEN", "") == "CLT" || GetValue("ApplicationData_SubProductRALTEFEN", "") == "OAK")
            {
                return true;
            }
            return false;
        }

        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     LocalizationLanguage   = EN ,
        ///     ApplicationData_ProductRALTEFEN = E84Data,
        ///     ApplicationData_SubProductRALTEFEN =  Takeoff,
        /// Example for Tools 4 Revit 
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductRALTEFEN"></param>
        /// <param name="ApplicationData_SubProductRALTEFEN"></param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductRALTEFEN, string ApplicationData_SubProductRALTEFEN, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsRALTEFEN.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsRALTEFEN.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductRALTEFEN", ApplicationData_ProductRALTEFEN);
                // These keys drive the folder resolution in ApplicationData, so call this before
                // resolving any path.
                SetValue("ApplicationData_SubProductRALTEFEN", ApplicationData_SubProductRALTEFEN);

                //Always hide progress cancel button.
                FenviRex.ProgressBar.Progress.HideCancelButton();
       

                // Clears any active function left from an earlier run.
                SetValue("PelreLiaRevitBidExtentionsRALTEFEN.ActiveFunction","");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     LocalizationLanguage   = EN ,
        ///     ApplicationData_ProductRALTEFEN = E84Data,
        ///     ApplicationData_SubProductRALTEFEN =  Takeoff,
        /// Example for Tools 4 Revit 
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductRALTEFEN"></param>
        /// <param name="ApplicationData_SubProductRALTEFEN"></param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductRALTEFEN, string ApplicationData_SubProductRALTEFEN, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductRALTEFEN, ApplicationData_SubProductRALTEFEN, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
          
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsRALTEFEN.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsRALTEFEN.ComponentName", componentName);
        }

        public static String GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.ComponentDisplayName", "").ToString();
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsRALTEFEN.ActiveFunction", value);
        }

        public static String GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.ActiveFunction", "").ToString();
        }

        public static string GetComponentName()
        {
            // Defaults to "tools4revit" when no name has been set.
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.ComponentName", "tools4revit").ToString();
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsRALTEFEN.DisplayVersion", displayVersion);
        }

        public static String GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.DisplayVersion", "").ToString();
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsRALTEFEN.ProgramDataForlder", programDataForlder);
        }

        public static String GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.ProgramDataForlder", "").ToString();
        }

        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                // GetHelpUrl defaults to an empty string, so an unset URL opens nothing.
                if (!string.IsNullOrEmpty(url))
                {
                    HttpLinkLauncher.OpenLink(url);
                }
           
            }
            catch (Exception)
            {
                
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsRALTEFEN.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }
        }

        public static String GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
                
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Help Url /Adress to application, 
        /// Overrides information on application adress from data_
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                // Looks up the key "<AppGuid>HelpUrl"; a missing parameter, blank value or any
                // error gives an empty string.
                Parameter guid = component.Parameters.Find(x => x.Key == "AppGuid");
                if (guid != null && !String.IsNullOrWhiteSpace(guid.Value))
                {
                    string helearUrl= GetValue(guid.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helearUrl))
                    {
                        return helearUrl;
                    }
                }
            }
            catch
            {

            }
            return String.Empty;
        }

        /// <summary>
        /// Set desired Language for example: "cs"
        /// Warning copy for twoLettersIso langage in DeveloperSupport
        /// </summary>
        /// <param name="twoLetterIsoLanguage">Name of Isolanguage according to https://www.sitepoint.com/iso-2-letter-language-codes/</param>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Blank input falls back to "en", the same default the getter uses.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// Get Desired laguiage set in Application
        /// </summary>
        public static string GetDesiredLanguage(string defaultValue="en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Get name of the Smart Dock from the domain
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Defaults to "TOOLS 4 BIM" when no panel name has been set.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
