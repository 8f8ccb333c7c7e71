using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ProgramatorII
{
    /// <summary>
    /// The logged-in user: the information of the licence, the login state and the access level.
    /// </summary>
    public class User
    {
        public enum USERID
        {
            NONE,
            ADMIN,
            USER,
            PRODUCE,
            MAINTENANCE,
            SERVICE
        }

        private USERID userUID = USERID.NONE;
        private bool correctBufferedLicense = false;
        private bool correctLogin = false;

        private string licensePath = string.Empty;
        private string userName = string.Empty;
        private string userSurname = string.Empty;
        private string userCompany = string.Empty;
        private int countApplication = 0;
        private string[] application = new string[10];
        private int authorization = 0;
        private string password = string.Empty;
        private string hash = string.Empty;
        private string date = string.Empty;
        private string identification = string.Empty;
        private string endingDate = string.Empty;
        private string userIdForSignature = string.Empty;
        private string userAuthorization = string.Empty;

        public User()
        {
        }

        /// <summary>
        /// Maps the licence's authorization number to the access level; an unknown number gives NONE.
        /// </summary>
        public void SetUserUID(int authorizationNumber)
        {
            userUID = Enum.IsDefined(typeof(USERID), authorizationNumber) ? (USERID)authorizationNumber : USERID.NONE;
        }

        public USERID GetUserUID()
        {
            return userUID;
        }

        public void ClearUserID()
        {
            userUID = USERID.NONE;
        }

        public void LicenseBufferedCorrectly()
        {
            correctBufferedLicense = true;
        }

        public void LicenseBufferedIncorrectly()
        {
            correctBufferedLicense = false;
        }

        public void LicenseLoginCorrectly()
        {
            correctLogin = true;
        }

        public void LicenseLoginIncorrectly()
        {
            correctLogin = false;
        }

        public bool GetCorrectBufferedLicenseState()
        {
            return correctBufferedLicense;
        }

        public bool GetCorrectLoginState()
        {
            return correctLogin;
        }

        public void SetUsersInformation(string path, string name, string surname, string company, int countApp, string[] applications, int authorizationNumber, string userPassword, string licHash, string licDate, string licIdentification, string licEndingDate, string idForSignature, string authorizationText)
        {
            licensePath = path;
            userName = name;
            userSurname = surname;
            userCompany = company;
            countApplication = countApp;
            application = (string[])applications.Clone();
            authorization = authorizationNumber;
            password = userPassword;
            hash = licHash;
            date = licDate;
            identification = licIdentification;
            endingDate = licEndingDate;
            userIdForSignature = idForSignature;
            userAuthorization = authorizationText;
        }

        public void ClearUsersInformation()
        {
            SetUsersInformation(string.Empty, string.Empty, string.Empty, string.Empty, 0, new string[10], 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public string GetLicensePath()
        {
            return licensePath;
        }

        public string GetUserName()
        {
            return userName;
        }

        public string GetUserSurname()
        {
            return userSurname;
        }

        public string GetUserCompany()
        {
            return userCompany;
        }

        /// <summary>
        /// The first application of the licence, the device the user works with.
        /// </summary>
        public string GetFirstDeviceName()
        {
            return application[0] ?? string.Empty;
        }

        /// <summary>
        /// The ending date of the licence.
        /// </summary>
        public string GetExpiration()
        {
            return endingDate;
        }

        public string GetUserIdForSignature()
        {
            return userIdForSignature;
        }

        public bool CheckOldPassword(string oldPassword)
        {
            return string.CompareOrdinal(oldPassword, password) == 0;
        }

        public void SetUserPassword(string newPassword)
        {
            password = newPassword;
        }

        /// <summary>
        /// Writes the user's information back into the licence at path, in the layout that
        /// Login.LoadLicense reads. The file's key bytes and IV are kept. False when it cannot.
        /// </summary>
        public bool SaveLicense(string path)
        {
            try
            {
                byte[] keyBytes;
                byte[] IV;
                using (BinaryReader rd = new BinaryReader(File.Open(path, FileMode.Open)))
                {
                    keyBytes = rd.ReadBytes(8);
                    IV = rd.ReadBytes(16);
                }
                if (keyBytes.Length != 8 || IV.Length != 16)
                {
                    return false;
                }

                byte[] cryptKey = new byte[16];
                Array.Copy(Login.keyPrefix, 0, cryptKey, 0, 8);
                Array.Copy(keyBytes, 0, cryptKey, 8, 8);

                string[] fields = new string[countApplication + 10];
                int n = 0;
                fields[n++] = identification;
                fields[n++] = userName;
                fields[n++] = userSurname;
                fields[n++] = userCompany;
                fields[n++] = Convert.ToString(countApplication);
                for (int i = 0; i < countApplication; i++)
                {
                    fields[n++] = application[i];
                }
                fields[n++] = Convert.ToString(authorization);
                fields[n++] = password;
                fields[n++] = date;
                fields[n++] = endingDate;
                fields[n++] = userIdForSignature;

                string newHash = Misc.HashString(string.Concat(fields));
                if (newHash == "false")
                {
                    return false;
                }

                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter wr = new BinaryWriter(ms))
                using (Aes aes = Aes.Create())
                {
                    wr.Write(keyBytes);
                    wr.Write(IV);
                    for (int i = 0; i < n; i++)
                    {
                        byte[] plain = Encoding.Unicode.GetBytes(fields[i]);
                        byte[] encrypted;
                        using (ICryptoTransform encryptor = aes.CreateEncryptor(cryptKey, IV))
                        {
                            encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                        }
                        wr.Write(encrypted.Length);
                        wr.Write(encrypted);
                    }
                    wr.Write(newHash);
                    wr.Flush();
                    File.WriteAllBytes(path, ms.ToArray());
                }
                hash = newHash;
                return true;
            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save license - " + e.ToString());
                return false;
            }
        }
    }
}
