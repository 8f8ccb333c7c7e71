using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace ProgramatorII
{
    /// <summary>
    /// Prepares the configuration images before writing: signs the configuration with the user,
    /// turns it into binary form and builds the CMem1 and CMem2 images with the DMF files.
    /// </summary>
    public static class XmlSignature
    {
        private const int cmemOneSize = 65536;
        private const int cmemTwoSize = 65528;       // the last 8 bytes of CMem2 hold the unit ID

        /// <summary>
        /// Saves the configuration at signedPath with its userName element set to userId.
        /// </summary>
        public static bool ChangeConfigurationUserName(string cfgPath, string signedPath, string userId)
        {
            try
            {
                XmlDocument cfg = new XmlDocument();
                cfg.Load(cfgPath);
                XmlNodeList names = cfg.GetElementsByTagName("userName");
                if (names.Count == 0)
                {
                    return AddBug("Configuration has no userName element: " + cfgPath);
                }
                names[0].InnerText = userId;
                cfg.Save(signedPath);
                return true;
            }
            catch (Exception e)
            {
                return AddBug("Sign configuration - " + e.ToString());
            }
        }

        /// <summary>
        /// Writes the signed configuration in binary form, its bytes as saved, to cmemPath.
        /// </summary>
        public static bool StartCfgToBin(User user, string signedPath, string cmemPath)
        {
            try
            {
                File.WriteAllBytes(cmemPath, File.ReadAllBytes(signedPath));
                return true;
            }
            catch (Exception e)
            {
                return AddBug("Configuration to binary - " + e.ToString());
            }
        }

        /// <summary>
        /// Builds the CMem1 and CMem2 images: the cmem bytes followed by the DMF file, padded with
        /// 0xFF to the size of the region.
        /// </summary>
        public static bool StartCmemCreator(string cmemPath, string dmfFirst, string dmfSecond, string cmemDMFFirstPath, string cmemDMFSecondPath)
        {
            return CreateImage(cmemPath, dmfFirst, cmemDMFFirstPath, cmemOneSize) && CreateImage(cmemPath, dmfSecond, cmemDMFSecondPath, cmemTwoSize);
        }

        private static bool CreateImage(string cmemPath, string dmfPath, string imagePath, int size)
        {
            try
            {
                byte[] cmem = File.ReadAllBytes(cmemPath);
                byte[] dmf = File.ReadAllBytes(dmfPath);
                if (cmem.Length + dmf.Length > size)
                {
                    return AddBug("Image " + imagePath + " does not fit into " + size + " bytes");
                }
                byte[] image = new byte[size];
                for (int i = 0; i < size; i++)
                {
                    image[i] = 0xFF;
                }
                Array.Copy(cmem, 0, image, 0, cmem.Length);
                Array.Copy(dmf, 0, image, cmem.Length, dmf.Length);
                File.WriteAllBytes(imagePath, image);
                return true;
            }
            catch (Exception e)
            {
                return AddBug("Create image - " + e.ToString());
            }
        }

        private static bool AddBug(string text)
        {
            StackTrace stackTrace = new StackTrace(new StackFrame(1, true));
            BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, text);
            return false;
        }
    }
}
