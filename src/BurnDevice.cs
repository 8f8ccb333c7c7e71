/*
 * Holds the settings for one burn job: the target device, unit and configuration names, convert
 * and DMF flags, and paths to software, configuration, UK, DMF, CMEM and DMEM files. Each value is
 * reached through a matching Set and Get method that stores or returns it unchanged with no
 * validation, and SetFilesPath sets the flag and most paths in a single call. CheckBurnInformation
 * compares the stored target against given names and the two Clear methods reset it, so a caller
 * can tell whether this object already describes a given target. All state lives in the instance,
 * and nothing guards it against concurrent use.
 */
using System.Windows.Forms;

namespace ProgramatorII
{
    public class BurnDevice
    {
        #region Variables

        // Parameters for burning
        private string burnDeviceName = "";
        /// <summary>
        /// These three names identify the target, and an empty string means unset, which
        /// CheckBurnInformation relies on.
        /// </summary>
        private string burnUnitName = "";
        private string burnConfiguration = "";
        private bool convertRequeest = false;
        /// <summary>
        /// Written by both SetBurnDmf and SetFilesPath, so whichever runs last wins.
        /// </summary>
        private bool dmfRequest = false;
        private string swAPath = "";
        private string swBPath = "";
        private string cfgPath = "";
        private string cfgSignedPath = "";
        private string ukAPath = "";
        private string ukBPath = "";
        private string dmfFirstFile = "";
        private string dmfSecondFile = "";
        /// <summary>
        /// Kept apart from the DMF-specific CMEM paths below; SetFilesPath never writes this one.
        /// </summary>
        private string cmemPath = "";
        private string cmemDMFFirstPath = "";
        private string cmemDMFSecondPath = "";
        private string dmemFirstPath = "";
        private string dmemSecondPath = "";
        private bool voidWasWritten = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Fields keep their initializers, so a new job starts with empty strings and false flags.
        /// </summary>
        public BurnDevice()
        {
        }
        #endregion

        #region Set

        public void SetBurnDeviceName(string device)
        {
            burnDeviceName = device;
        }

        public void SetBurnUnitName(string unit)
        {
            burnUnitName = unit;
        }

        public void SetBurnConfiguration(string conf)
        {
            burnConfiguration = conf;
        }

        public void SetBurnConvert(bool convert)
        {
            convertRequeest = convert;
        }

        public void SetBurnDmf(bool dmf)
        {
            dmfRequest = dmf;
        }

        public void SetBurnSwAPath(string sw)
        {
            swAPath = sw;
        }

        public void SetBurnSwBPath(string sw)
        {
            swBPath = sw;
        }

        public void SetBurnCfgPath(string cfg)
        {
            cfgPath = cfg;
        }

        public void SetBurnCfgSignedPath(string cfg)
        {
            cfgSignedPath = cfg;
        }

        public void SetBurnUkAPath(string ukA)
        {
            ukAPath = ukA;
        }

        public void SetBurnUkBPath(string ukB)
        {
            ukBPath = ukB;
        }

        public void SetBurnDmfFirstFile(string dmfFirst)
        {
            dmfFirstFile = dmfFirst;
        }

        public void SetBurnDmfSecondFile(string dmfSecond)
        {
            dmfSecondFile = dmfSecond;
        }

        public void SetBurnCmemPath(string cmem)
        {
            cmemPath = cmem;
        }

        public void SetBurnCmemDMFFirstPath(string cmemF)
        {
            cmemDMFFirstPath = cmemF;
        }

        public void SetBurnCmemDMFSecondPath(string cmemS)
        {
            cmemDMFSecondPath = cmemS;
        }

        public void SetBurnDmemFirstPath(string dmemF)
        {
            dmemFirstPath = dmemF;
        }

        public void SetBurnDmemSecondPath(string dmemS)
        {
            dmemSecondPath = dmemS;
        }

        /// <summary>
        /// The arguments alternate first and second sets as cmemF, dmemF, cmemS, dmemS, and cmemF
        /// goes to cmemDMFFirstPath, not cmemPath. cfgPath, cfgSignedPath, ukAPath, ukBPath,
        /// cmemPath, the convert flag and the target names are left as they were.
        /// </summary>
        public void SetFilesPath(bool dmf, string swA, string swB, string dmfFirst, string dmfSecond, string cmemF, string dmemF, string cmemS, string dmemS)
        {
            dmfRequest = dmf;
            swAPath = swA;
            swBPath = swB;
            dmfFirstFile = dmfFirst;
            dmfSecondFile = dmfSecond;
            cmemDMFFirstPath = cmemF;
            dmemFirstPath = dmemF;
            cmemDMFSecondPath = cmemS;
            dmemSecondPath = dmemS;
        }
        #endregion

        #region Get

        public string GetBurnDeviceName()
        {
            return burnDeviceName;
        }

        public string GetBurnUnitName()
        {
            return burnUnitName;
        }

        public string GetBurnConfiguration()
        {
            return burnConfiguration;
        }

        public bool GetBurnDmf()
        {
            return dmfRequest;
        }

        public bool GetBurnConvert()
        {
            return convertRequeest;
        }

        public string GetBurnSwAPath()
        {
            return swAPath;
        }

        public string GetBurnSwBPath()
        {
            return swBPath;
        }

        public string GetBurnCfgPath()
        {
            return cfgPath;
        }

        public string GetBurnCfgSignedPath()
        {
            return cfgSignedPath;
        }

        public string GetBurnUkAPath()
        {
            return ukAPath;
        }

        public string GetBurnUkBPath()
        {
            return ukBPath;
        }

        public string GetBurnDmfFirstFile()
        {
            return dmfFirstFile;
        }

        public string GetBurnDmfSecondFile()
        {
            return dmfSecondFile;
        }

        public string GetBurnCmemPath()
        {
            return cmemPath;
        }

        public string GetBurnCmemDMFFirstPath()
        {
            return cmemDMFFirstPath;
        }

        public string GetBurnCmemDMFSecondPath()
        {
            return cmemDMFSecondPath;
        }

        public string GetBurnDmemFirstPath()
        {
            return dmemFirstPath;
        }

        public string GetBurnDmemSecondPath()
        {
            return dmemSecondPath;
        }

        public bool GetBurnVOIDWasWritten()
        {
            return voidWasWritten;
        }
        #endregion

        #region Aux functions

        /// <summary>
        /// Returns true only when all three stored names are non-empty and equal the arguments by
        /// ordinal, case-sensitive comparison. For example, stored "D", "U", "C" against arguments
        /// "D", "U", "c" gives false, and an unset target gives false even for empty arguments.
        /// </summary>
        public bool CheckBurnInformation(string device, string unit, string conf)
        {
            bool result = false;

            // The inner if has no braces and belongs to this outer if; result stays false unless
            // both conditions hold.
            if ((this.burnDeviceName != "") && (this.burnUnitName != "") && (this.burnConfiguration != ""))
                if (
                    (this.burnDeviceName == device) &&
                    (this.burnUnitName == unit) &&
                    (this.burnConfiguration == conf)
                   )
                   result = true;
                

            return result;

        }
        /// <summary>
        /// After this CheckBurnInformation returns false until the names are set again; paths and
        /// flags are kept.
        /// </summary>
        public void ClearBurnDeviceInformation()
        {
            this.burnDeviceName = "";
            this.burnUnitName = "";
            this.burnConfiguration = "";
        }

        /// <summary>
        /// The device name survives, but CheckBurnInformation still returns false because unit and
        /// configuration are now empty.
        /// </summary>
        public void ClearBurnDeviceInformationWithoutDevice()
        {
            this.burnUnitName = "";
            this.burnConfiguration = "";
        }
        #endregion

    }
}
