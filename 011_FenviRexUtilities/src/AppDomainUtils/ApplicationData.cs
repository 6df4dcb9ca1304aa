using System;
using System.IO;
using FenviRex.Utilities;
using FenviRex.Utilities.Properties;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.Utilities.AppDomainUtils
{
    /// <summary>
    /// Static helpers that resolve per-user folders under the roaming application data root and
    /// build file paths there, optionally deleting or numbering a file that already exists.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Decides what a path builder does when the target file already exists; None returns the
        /// existing path untouched.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0,
            Delete = 1,
            /// <summary>
            /// Tries to delete first and falls back to a numbered name only when the delete throws.
            /// </summary>
            DeleteOrAddIndex = 2,
            /// <summary>
            /// Never deletes; always picks the first free numbered name, e.g. data.xml becomes
            /// data1.xml, then data2.xml.
            /// </summary>
            AddIndex = 3
        }
        /// <summary>
        /// The bool maps true to Delete and false to None, so this overload never numbers a
        /// clashing file.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {            
            return GetFileName(FileName, DeleteIfExist
            ? FileExistsAction.Delete
            : FileExistsAction.None
            );
        }

        /// <summary>
        /// Path to file with given name in Tools 4 BIM folder.
        /// If string.IsNullOrWhiteSpace(FileName) then return path to directory.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns>Path to file with given name in Tools 4 BIM folder</returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same bool mapping as GetFileName, but the file lands directly in the product folder
            // with no sub-product level.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist
            ? FileExistsAction.Delete
            : FileExistsAction.None
            );
        }

        /// <summary>
        /// Path to Tools 4 BIM folder
        /// </summary>
        /// <returns>Path to Tools 4 BIM folder</returns>
        public static string GetApplicationDataAndToolFolder()
        {
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            string SubProductRALTEFEN = Properties.Resources.ApplicationData_SubProductRALTEFEN;

            // Values stored in the AppDomain win over the resource defaults, so InitAppDomain
            // decides the folder names at run time.
            string productRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);
            string subProductRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_SubProductRALTEFEN", SubProductRALTEFEN);
            // The _HACK key is read last and overrides the sub-product folder whenever it is set,
            // even over an explicit ApplicationData_SubProductRALTEFEN value.
            subProductRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_SubProductRALTEFEN_HACK", subProductRALTEFEN);

            string subfolderPath = Path.Combine(productRALTEFEN, subProductRALTEFEN);

            string toolFolder = Path.Combine(appData, subfolderPath);
            
            return toolFolder;
        }

        /// <summary>
        /// Path to folder in Tools 4 BIM folder and create not existing folders  
        /// </summary>
        /// <returns>Path to file with given name in Tools 4 BIM folder</returns>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            //Prepare current path to application data foler
            string fullFolderPath = GetApplicationDataAndToolFolder();
            // A rooted folderName makes Path.Combine drop the tool folder and return folderName
            // itself.
            fullFolderPath = Path.Combine(fullFolderPath, folderName);

            //Create directory if not exist
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(fullFolderPath))
            {
                InputOutputUtilities.CreateDirectory(fullFolderPath);
            }

            return fullFolderPath;
        }

        /// <summary>
        /// Unlike the parameterless overload, this skips the sub-product level and does not create
        /// the folder unless createIfNotExist is true.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            string productRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);

            string subToolFolderName = toolName;

            string toolFolderSubPath = Path.Combine(productRALTEFEN, subToolFolderName);

            string toolFolder = Path.Combine(appData, toolFolderSubPath);

            //Create directory if not exist
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
            {
                InputOutputUtilities.CreateDirectory(toolFolder);
            }

            return toolFolder;
        }

        /// <summary>
        /// Reads no configuration at all; both names are used exactly as passed.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string toolFolder = Path.Combine(appData, t4rName, toolWithVersionName);
            return toolFolder;
        }

        public static string GetApplicationData()
        {
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            string productRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);

            // Path.Combine with a single argument returns it unchanged, so this is the product
            // folder alone.
            string subfolderPath = Path.Combine(productRALTEFEN);

            string toolFolder = Path.Combine(appData, subfolderPath);

            return toolFolder;
        }

        /// <summary>
        ///  Return Path to file with given name in IsolatedStorage
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Path to file with given name in IsolatedStorage</returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name is cleaned before it is combined, so the returned file name can differ from
            // the one passed in.
            FileName = StringUtils.PrepareFileName(FileName);
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            string SubProductRALTEFEN = Properties.Resources.ApplicationData_SubProductRALTEFEN;

            string productRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);
            string subProductRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_SubProductRALTEFEN", SubProductRALTEFEN);
            // Only for the CLT, OAK or DOCUMENTATION sub-products does a separate static folder
            // key replace the sub-product folder.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_SubProductE84StaticFolder", SubProductRALTEFEN);
            }
            
            // Applied after the special-product switch, so the _HACK key overrides that choice as
            // well.
            subProductRALTEFEN = ConfigAppDomain.GetValue("ApplicationData_SubProductRALTEFEN_HACK", subProductRALTEFEN); 
            
            string subfolderPath = Path.Combine(productRALTEFEN, subProductRALTEFEN);            
            string isolatedStorageFilePath = Path.Combine(subfolderPath, FileName);

            //Prepare FileName
            FileName = Path.GetFileName(isolatedStorageFilePath);
            // FileName may carry its own subfolders, e.g. "Reports\a.xml"; they move into
            // subfolderPath here so the loop below creates them too.
            subfolderPath = Path.GetDirectoryName(isolatedStorageFilePath);

            //Prepare file path in application data folder
            string fullFolderPath = Path.Combine(appData, subfolderPath);

            //Outgoing given path
            string returnPath;

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                //Check Folder
                string[] paths = subfolderPath.Split('\\');
                
                //Start from app data folder
                string currentPath = appData;
                // Creates each level in turn under appData, splitting on backslash only.
                foreach (string folder in paths)
                {
                    currentPath = Path.Combine(currentPath, folder);
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            //Full path in app data folder
            returnPath = fullFolderPath + @"\" + FileName;

            // Nothing else is checked when the file is missing, so every action returns the plain
            // path in that case.
            if (File.Exists(returnPath))
            {
                //Delete if exist
                switch (fileExistsAction)
                {
                    // The helper is used rather than File.Delete so read-only files are removed
                    // too, going by the comment below.
                    case FileExistsAction.Delete:
                        //Delete file if file exsist with read only
                        InputOutputUtilities.DeleteFile(returnPath);                                                
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            //Delete file if file exsist with read only
                            File.Delete(returnPath);
                        }
                        catch (Exception)
                        {
                            // Numbering starts at 1 and stops at the first free name; it only runs
                            // when the delete threw.
                            int i = 1;
                            do
                            {
                                //Add Index to FileName if file exists and could not be deleted and create new path
                                string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + i + System.IO.Path.GetExtension(FileName);
                                returnPath = Path.Combine(fullFolderPath, filename);
                                i++;
                            } while (File.Exists(returnPath));

                        }
                        break;
                    // Never deletes; the original stays and a numbered sibling path is returned.
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            //Add Index to FileName if file exists and create new path
                            string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + j + System.IO.Path.GetExtension(FileName);
                            returnPath = Path.Combine(fullFolderPath, filename);
                            j++;
                        } while (File.Exists(returnPath));
                        break;                        
                }
            }

            return returnPath;
        }

        /// <summary>
        ///  Return Path to file with given name in Local Application Data
        /// </summary>
        /// <param name="Folder">Folder in Local Application Data</param>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Path to file with given name in  Local Application Data</returns>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            //Prepare current path to local application data foler
            string LocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            //Concat path to Folder in Local Application Data
            string fullFolderPath = Path.Combine(LocalApplicationData, Folder);

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                // Folder is split on backslash only and each level is created under
                // LocalApplicationData.
                string[] paths = Folder.Split('\\');
                string currentPath = LocalApplicationData;
                for (int i = 0; i < paths.Length; i++)
                {
                    currentPath = currentPath + @"\" + paths[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            //Outgoing given path
            string returnPath = Path.Combine(fullFolderPath, FileName);

            if (File.Exists(returnPath))
            {
                //Delete if exist
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    //Delete file if file exsist with read only
                    InputOutputUtilities.DeleteFile(returnPath);   
                }
            }

            return returnPath;
        }

        /// <summary>
        ///  Return Path to file with given name in a given folder
        /// </summary>
        /// <param name="Folder">Folder </param>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Path to file with given name in a given folder</returns>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {

            //Concat path to Folder
            string fullFolderPath = Folder;

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                // Here the split is on FileName, not Folder: every segment except the last one,
                // the file itself, becomes a subfolder of Folder.
                string[] paths = FileName.Split('\\');
                string currentPath = Folder;
                if (!string.IsNullOrEmpty(currentPath))
                {
                    // Folder is created in one call first; an empty Folder is skipped and the
                    // subfolders then start at a leading backslash.
                    Directory.CreateDirectory(currentPath);
                }
                // Runs to Length - 1 so the file name segment is not created as a directory.
                for (int i = 0; i < paths.Length - 1; i++)
                {
                    currentPath = currentPath + @"\" + paths[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            //Outgoing given path
            string returnPath = fullFolderPath + @"\" + FileName;

            if (File.Exists(returnPath))
            {
                //Delete if exist
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        //Delete file if file exsist with read only
                        InputOutputUtilities.DeleteFile(returnPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            //Delete file if file exsist with read only
                            File.Delete(returnPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                //Add Index to FileName if file exists and could not be deleted and create new path
                                string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + i + System.IO.Path.GetExtension(FileName);
                                returnPath = Path.Combine(fullFolderPath, filename);
                                i++;
                            } while (File.Exists(returnPath));

                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            //Add Index to FileName if file exists and create new path
                            string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + j + System.IO.Path.GetExtension(FileName);
                            returnPath = Path.Combine(fullFolderPath, filename);
                            j++;
                        } while (File.Exists(returnPath));
                        break;                        
                }
            }

            return returnPath;
        }

        /// <summary>
        /// Returns only the product folder name, after any AppDomain override.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            return ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);
        }

        /// <summary>
        ///  Return Path to Folder with given name in a given folder
        /// </summary>
        /// <param name="FolderName">Folder Name</param>
        /// <param name="Folder">Folder </param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Path to file with given name in a given folder</returns>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {

            //Concat path to Folder
            string fullFolderPath = Path.Combine(Folder, FolderName);

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                string[] paths = FolderName.Split('\\');
                string currentPath = Folder;
                for (int i = 0; i < paths.Length; i++)
                {
                    currentPath = currentPath + @"\" + paths[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            return fullFolderPath;
        }

        /// <summary>
        /// Uses the product folder only; unlike GetFileName, FileName is not cleaned and its
        /// subfolders are not created.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {            
            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ProductRALTEFEN = Properties.Resources.ApplicationData_ProductRALTEFEN;
            string subfolderPath = ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ProductRALTEFEN);

            //Prepare file with full path in application data folder
            string fullFolderPath = Path.Combine(appData, subfolderPath);
            

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                //Check Folder
                string[] paths = subfolderPath.Split('\\');

                //Start from app data folder
                string currentPath = appData;
                for (int i = 0; i < paths.Length; i++)
                {
                    currentPath = currentPath + @"\" + paths[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }
            
            //Full path in app data folder
            string returnPath = fullFolderPath + @"\" + FileName;

            if (File.Exists(returnPath))
            {
                //Delete if exist
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        //Delete file if file exsist with read only
                        InputOutputUtilities.DeleteFile(returnPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            //Delete file if file exsist with read only
                            File.Delete(returnPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                //Add Index to FileName if file exists and could not be deleted and create new path
                                string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + i + System.IO.Path.GetExtension(FileName);
                                returnPath = Path.Combine(fullFolderPath, filename);
                                i++;
                            } while (File.Exists(returnPath));

                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            //Add Index to FileName if file exists and create new path
                            string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + j + System.IO.Path.GetExtension(FileName);
                            returnPath = Path.Combine(fullFolderPath, filename);
                            j++;
                        } while (File.Exists(returnPath)); 
                        break;                        
                }
            }

            return returnPath;
        }

        /// <summary>
        /// Serialize Class to XML File
        /// </summary>
        /// <param name="oSerializationObject">Class object to serialize</param>
        /// <param name="sFileName">Filename fo XML File if same file exist, it will be delete</param>
        public static void SerializeXml(Object oSerializationObject, string sFileName)
        {
            // Passing true deletes an existing file first, so the serializer writes a fresh file.
            string sCurrentPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, sCurrentPath);
        }

        /// <summary>
        /// Serialize Class to XML File
        /// </summary>
        /// <param name="oSerializationObject">Class object to serialize</param>
        /// <param name="sFileName">Filename fo XML File if same file exist, it will be delete</param>
        public static void SerializeXml(Object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // The given folders are used as passed; no AppDomain values or resource defaults are
            // consulted.
            string subfolderPath = Path.Combine(productFolder, subProductFolder);            

            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            //Prepare file with full path in application data folder
            string fullFolderPath = Path.Combine(appData, subfolderPath);

            //If folder not exist, try to create all nessessary folder step by step dircetiones
            if (!Directory.Exists(fullFolderPath))
            {
                //Check Folder
                string[] paths = subfolderPath.Split('\\');

                //Start from app data folder
                string currentPath = appData;
                for (int i = 0; i < paths.Length; i++)
                {
                    currentPath = currentPath + @"\" + paths[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            // Delete is used so any older file with this name is removed before writing.
            string fullPath = GetFullPath(fullFolderPath, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Deletes the file from isolated storage.
        /// </summary>
        /// <param name="sFileName">Name of the s filename.</param>
        public static void DeleteFile(string sFileName)
        {
            // Resolves through GetFileName, which also creates the folder chain before deleting.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Serialize XML to Class
        /// </summary>
        /// <param name="oSerializationClass">Type of class to deserialize the class to, the type can be found with class type or use typeof function.</param>
        /// <param name="sFileName">XML File Name for deserialze</param>
        /// <returns>Deserializes oject must be cast to the object again</returns>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Passing false keeps the file; a missing file returns null rather than throwing.
            string currentPath = GetFileName(sFileName, false);

            if (File.Exists(currentPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, currentPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Serialize XML to Class
        /// </summary>
        /// <param name="oSerializationClass">Type of class to deserialize the class to, the type can be found with class type or use typeof function.</param>
        /// <param name="sFileName">XML File Name for deserialze</param>
        /// <returns>Deserializes oject must be cast to the object again</returns>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string subfolderPath = Path.Combine(productFolder, subProductFolder);
            // None is passed so looking up the path never changes or deletes the file.
            string currentPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolderPath), sFileName, FileExistsAction.None);
            if (File.Exists(currentPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, currentPath, false, false);
            }
            else
            {
                return null;
            }
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string subfolderPath = Path.Combine(productFolder, subProductFolder);
            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolderPath), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Path to file in folder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Joined with a literal backslash; the numbered names below use Path.Combine instead.
            string returnPath = folder + "\\" + FileName;
            if (File.Exists(returnPath))
            {
                //Delete if exist
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        //Delete file if file exsist with read only
                        InputOutputUtilities.DeleteFile(returnPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            //Delete file if file exsist with read only
                            File.Delete(returnPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                //Add Index to FileName if file exists and could not be deleted and create new path
                                string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + i + System.IO.Path.GetExtension(FileName);
                                returnPath = Path.Combine(folder, filename);
                                i++;
                            } while (File.Exists(returnPath));

                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int j = 1;
                        do
                        {
                            //Add Index to FileName if file exists and create new path
                            string filename = System.IO.Path.GetFileNameWithoutExtension(FileName) + j + System.IO.Path.GetExtension(FileName);
                            returnPath = Path.Combine(folder, filename);
                            j++;
                        } while (File.Exists(returnPath));
                        break;                        
                }
            }

            return returnPath;
        }

        /// <summary>
        /// Check if is possible to savegrabarbeiten app data, E84Data or Tools4Revit direcrory
        /// Warning config folder aren´t check !
        /// </summary>
        /// <returns></returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            //To save a new project if it is automatically generated

            //Prepare current path to application data foler
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Reads the resource defaults directly, so AppDomain overrides are ignored and another
            // folder than GetFileName uses may be tested.
            string subfolderPath = Path.Combine(Resources.ApplicationData_ProductRALTEFEN, Resources.ApplicationData_SubProductRALTEFEN);

            //Prepare file with full path in application data folder
            string fullFolderPath = Path.Combine(appData, subfolderPath);
            
            string path = fullFolderPath + @"\test_Permissions.txt";

            // When the product folder is missing, the roaming root itself is tested instead.
            if (Directory.Exists(fullFolderPath))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file from an earlier run.
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    // A failure to delete the probe also reports no write access, because every
                    // exception returns false.
                    System.IO.File.Delete(path);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            else
            {
                path = appData + @"\test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("sometext");
                        }
                    }

                    System.IO.File.Delete(path);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check if is possible to savegrabarbeiten app data, E84Data or Tools4Revit direcrory
        /// Warning config folder aren´t check !
        /// </summary>
        /// <returns></returns>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            //To save a new project if it is automatically generated
            string path = folder + @"\test_Permissions.txt";

            // A missing folder is not probed and counts as writable.
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    System.IO.File.Delete(path);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Serialize XML to Class
        /// </summary>
        /// <param name="oSerializationClass">Type of class to deserialize the class to, the type can be found with class type or use typeof function.</param>
        /// <param name="sFileName">XML File Name for deserialze</param>
        /// <returns>Deserializes oject must be cast to the object again</returns>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // With catchExceptions every failure, including a bad file, gives null, so callers
            // cannot tell a missing file from an unreadable one; without it the failure is thrown.
            string currentPath = string.Empty;
            try
            {
                currentPath = GetFileName(sFileName, false);

                if (File.Exists(currentPath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, currentPath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                //[2020-08-05] handling an unhandled deserialization erorr
                return null;
            }
        }

        /// <summary>
        /// The last argument is passed on to the serializer; a missing file returns null.
        /// </summary>
        public static Object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Copy then delete; any failure returns false. If the copy succeeds but the delete fails,
        /// both files remain.
        /// </summary>
        public static bool RenameFile(string pathOld, string pathNew)
        {

            try
            {
                string sCurrentPath = GetFileName(pathOld, false);
                // true deletes an existing target first so File.Copy, which does not overwrite,
                // can succeed.
                string sCurrentNewPath = GetFileName(pathNew, true);

                File.Copy(sCurrentPath, sCurrentNewPath);
                File.Delete(sCurrentPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SerializeXmlWithPath(Object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }


        /// <summary>
        /// Writes to a temp file, copies the old creation and write times onto it, then copies it
        /// over the target so those times stay.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(Object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempPath = FileUtils.FileNameUtils.GetFileTempName(fullPath);
                    DateTime timeWrite =FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime timeCreation =FileUtils.FileInfoUtils.GetCreationTime(fullPath);                 
                    Serializer.SerializeXml(oSerializationObject, tempPath);

                    FileUtils.FileInfoUtils.SetCreationTime(tempPath, timeCreation);
                    FileUtils.FileInfoUtils.SetLastWriteTime(tempPath, timeWrite);

                    InputOutputUtilities.CopyFile(tempPath, fullPath);
                    InputOutputUtilities.DeleteFile(tempPath);
                }
                catch 
                {
                    // If any step fails, the file is written directly and the old times are lost.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }            
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string subfolderPath = Path.Combine(productFolder, subProductFolder);
                        
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subfolderPath);
           
        }

        /// <summary>
        /// Any exception is swallowed, so a failed delete goes unreported.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The target is deleted first; returns an empty string when the copy fails.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {

            string destinationFilePath = ApplicationData.GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, destinationFilePath);
                return destinationFilePath;
            }
            catch
            {

            }
            return String.Empty;

        }

        /// <summary>
        /// Entries are stored under "T4B " + displayName; the old plain, T4B and T4R entries are
        /// removed first.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            ApplicationData.RemoveFromLibraryPath(application, displayName);

            var libraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var item in libraryPaths)
            {
                // Takes effect only if the removal above failed, since it would otherwise have
                // taken this key out already.
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        // The loop returns right after this change, so changing the collection
                        // inside the foreach does not throw.
                        libraryPaths.Remove(item);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName,string libraryPath)
        {
        }

        /// <summary>
        /// Clears the plain, "T4B " and "T4R " variants and writes back only if one was present;
        /// errors are swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application,string displayName)
        {
            try
            {
                var libraryPaths = application.ControlledApplication.GetLibraryPaths();
                string prefixedName = "T4B " + displayName;
                bool update = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    update = true;
                }
                if (libraryPaths.ContainsKey(prefixedName))
                {
                    libraryPaths.Remove(prefixedName);
                    update = true;
                }

                prefixedName = "T4R " + displayName;
                if (libraryPaths.ContainsKey(prefixedName))
                {
                    libraryPaths.Remove(prefixedName);
                    update = true;
                }
                if (update)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch
            {

            }

        }

    }
}
