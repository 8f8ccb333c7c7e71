using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;

namespace ProgramatorII
{
	/// <summary>
	/// Result codes of Login.LoadLicense.
	/// </summary>
	public enum StatusLicences { ok = 0 }

	/// <summary>
	/// Holds the decrypted fields of one licence file between LoadLicense and LoginTry; every load
	/// clears them first.
	/// </summary>
	public class Login
	{
		public int licCountApplicationBuff = 0;
		public int licAuthorizationBuff = 0;

		/// <summary>
		/// Number of days before the ending date within which WarningForOldLicence shows a
		/// reminder.
		/// </summary>
		private const int expirationDate = 90;

		/// <summary>
		/// First half of the 16-byte decryption key; the second half comes from the first 8 bytes
		/// of each licence file.
		/// </summary>
		public static readonly byte[] keyPrefix = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }; // key prefix placeholder

		public string licPathBuff = string.Empty;
		public string licNameBuff = string.Empty;
		public string licSurnameBuff = string.Empty;
		public string licCompanyBuff = string.Empty;
		public string[] licApplicationBuff = new string[10];
		public string licPasswordBuff = string.Empty;
		public string licHashBuff = string.Empty;
		public string licDateBuff = string.Empty;
		public string licIdentificationBuff = string.Empty;
		public string licEndingDateBuff = string.Empty;
		public string userIdForSignatureBuff = string.Empty;

		public string userAuthorization = string.Empty;

		public Login()
		{
		}


		/// <summary>
		/// Load licence from file into the buffers.
		/// </summary>
		/// <returns>
		///   - 0 - correct login
		///   - 1 - hash mismatch
		///   - 2 - licence mismatch
		///   - 3 - licence is corrupted or to long
		///   - 4 - incorrect type of file
		///   - 5 - path incorrect
		///   - 6 - exception found. System error.
		///   - 7 - hash could not be calculated
		///   - 8 - licence expired
		/// </returns>
		public int LoadLicense(string selectLicencePath, string licenceIdentificator, bool saveLastPathToFile, XmlDocument uSettings)
		{
			int result = 0;

			string loadLicHash = string.Empty;
			string calculateLicHash = string.Empty;
			int lengthOfArray;
			byte[] decoded_text;
			// The 8 shared prefix bytes plus the 8 bytes read from the file.
			byte[] cryptKeyArray = new byte[16];
			byte[] header = keyPrefix;
			byte[] IV;

			ClearBufferLicenceItems();

			BinaryReader rd = null;

			licPathBuff = selectLicencePath;
			try
			{
				if (File.Exists(licPathBuff))
				{
					// The comparison is case-sensitive, so ".AZDLIC" returns 4.
					if (Path.GetExtension(licPathBuff) == ".azdlic")
					{
						rd = new BinaryReader(File.Open(licPathBuff, FileMode.Open));

						int count = Convert.ToInt32(rd.BaseStream.Length);
						// Files of 99999 bytes or more, or empty files, return 3 before anything
						// is decrypted.
						if (count < 99999 && count != 0)
						{
							// File layout: 8 key bytes, a 16-byte IV, then one Int32 length and
							// that many encrypted bytes for each field, then the hash string.
							byte[] byte2 = rd.ReadBytes(8);
							IV = rd.ReadBytes(16);

							Array.Copy(header, 0, cryptKeyArray, 0, 8);
							Array.Copy(byte2, 0, cryptKeyArray, 8, 8);

							// A file cut short makes ReadInt32 or a later read throw; that ends in
							// the catch and returns 6.
							lengthOfArray = rd.ReadInt32();
							decoded_text = rd.ReadBytes(lengthOfArray);
							licIdentificationBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
							// The id must appear inside licenceIdentificator and be over 25
							// characters long. The length rule also stops an empty id from
							// matching, since Contains accepts an empty string.
							if (licenceIdentificator.Contains(licIdentificationBuff) && licIdentificationBuff.Length > 25)
							{
								// Fields are added to the hash text in exactly the order they are
								// read. Reordering either breaks every existing licence.
								loadLicHash += licIdentificationBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licNameBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licNameBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licSurnameBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licSurnameBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licCompanyBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licCompanyBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licCountApplicationBuff = Convert.ToInt32(Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV)));
								// The parsed number goes into the hash, not the decrypted text, so
								// a stored "007" is hashed as "7".
								loadLicHash += Convert.ToString(licCountApplicationBuff);

								// Only 10 slots exist. A count above 10 throws while indexing,
								// which is caught and returns 6.
								for (int i = 0; i < licCountApplicationBuff; i++)
								{
									lengthOfArray = rd.ReadInt32();
									decoded_text = rd.ReadBytes(lengthOfArray);
									licApplicationBuff[i] = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
									loadLicHash += licApplicationBuff[i];
								}

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licAuthorizationBuff = Convert.ToInt32(Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV)));
								loadLicHash += Convert.ToString(licAuthorizationBuff);

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licPasswordBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licPasswordBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licDateBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licDateBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								licEndingDateBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += licEndingDateBuff;

								lengthOfArray = rd.ReadInt32();
								decoded_text = rd.ReadBytes(lengthOfArray);
								userIdForSignatureBuff = Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(decoded_text, cryptKeyArray, IV));
								loadLicHash += userIdForSignatureBuff;

								// Read with BinaryReader.ReadString, so the hash carries its own
								// length prefix, unlike the fields above.
								licHashBuff = rd.ReadString();

								calculateLicHash = Misc.HashString(loadLicHash);

								// Misc.HashString signals failure with the text "false", which
								// maps to 7.
								if (calculateLicHash != "false")
								{
									if (String.Compare(calculateLicHash, licHashBuff) == 0)
									{
										bool a = GetLicenseExpiration(licEndingDateBuff);

										if (!a)
										{
											if (saveLastPathToFile)
											{
												Settings.SaveNewLastLicensePat(uSettings, licPathBuff, Settings.dataUserPath);
											}
											// Every branch that opened the reader closes it
											// itself. Results 4 and 5 never open it.
											if (rd != null)
											{
												rd.Close();
											}
										}
										else // license expired
										{
											if (rd != null)
											{
												rd.Close();
											}

											result = 8;
										}
									}
									else
									{
										if (rd != null)
										{
											rd.Close();
										}
										result = 1;
									}
								}
								else
								{
									if (rd != null)
									{
										rd.Close();
									}
									result = 7;
								}
							}
							else
							{
								if (rd != null)
								{
									rd.Close();
								}
								result = 2;
							}
						}
						else
						{
							if (rd != null)
							{
								rd.Close();
							}
							result = 3;
						}
					}
					else
					{
						result = 4;
					}
				}
				else
				{
					result = 5;
				}
			}
			catch (Exception e)
			{
				if (rd != null)
				{
					rd.Close();
				}

				// Covers decryption, parse and read failures alike: they are logged, and the
				// caller sees only 6.
				StackTrace stakTrace = new StackTrace(new StackFrame(true));
				BugList.AddBugToFile(Settings.dataBugPath, stakTrace, true, true, e.ToString());

				result = 6;
			}

			return (result);
		}

		public bool GetLicenseExpiration(string licenseDate)
		{
			// Formatting and re-parsing today drops the time of day, so Days counts whole calendar
			// days.
			string today = DateTime.Now.ToString("d/M/yyyy");
			bool result = false;

			TimeSpan dateDifference = Convert.ToDateTime(licenseDate) - Convert.ToDateTime(today);

			// Only a date already past counts as expired; an ending date equal to today is still
			// valid.
			if (dateDifference.Days < 0)
			{
				result = true;
			}

			return (result);
		}

		/// <summary>
		/// Returns false only when the licence has expired. With 0 to 90 days left, it shows the
		/// reminder and returns true. For example, 90 days left shows it and 91 does not.
		/// </summary>
		public bool WarningForOldLicence(string licence_date)
		{
			bool result = false;

			string today = DateTime.Now.ToString("d/M/yyyy");
			TimeSpan compareDate = Convert.ToDateTime(licence_date) - Convert.ToDateTime(today);

			int date = compareDate.Days;
			if (date < 0)
			{
				result = false;
			}
			else if (date < (expirationDate + 1))
			{
				MessageBox.Show(Language.tMessage14 + licence_date,
						Language.tTitle1,
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				result = true;
			}
			else
			{
				result = true;
			}

			return (result);
		}

		public bool WarningForDefaultPassword(string password)
		{
			bool answer = false;

			if (string.Compare(password, "12340") == 0)
			{
				answer = true;
			}

			return answer;
		}

		public void LoginNewUserAcount(User userToLogin)
		{
			userToLogin.ClearUsersInformation();

			/*
			 * nejdříve jsme nejdříve načetli všechny uživatelské informace ze souboru(licence)
			 * následně musíme ulehčit práci probíhající mimo databázovou část našeho programu
			 * a tudíž si musíme tyto informace "přenést do proměnných načtených automaticky z databáze
			 * což uděláme tak, že dáme tyto informace do "User userToLogin" jak je vidět níže
			 */
			userToLogin.SetUsersInformation(	licPathBuff,
													licNameBuff,
													licSurnameBuff,
													licCompanyBuff,
													licCountApplicationBuff,
													licApplicationBuff,
													licAuthorizationBuff,
													licPasswordBuff,
													licHashBuff,
													licDateBuff,
													licIdentificationBuff,
													licEndingDateBuff,
													userIdForSignatureBuff,
													userAuthorization);
		}

		/// <summary>
		/// Check all state of login. If all is correct then returns 0 else returns numbers showed in result section.
		/// </summary>
		/// <returns>
		///    - 0 - there is not any conflict
		///    - 1 - default password is using
		///    - 2 - license is too old
		///    - 3 - entered password is incorrect
		///    - 4 - licence file is corrupted
		///    - 5 - you are already logged in
		/// </returns>
		public int LoginTry(Login log, User us, string writenPassword)
		{
			// Checks run in order and return the first failure. Result 1 is set only after the
			// user has been logged in, so it still means a successful login.
			int result = 0;

			if (us.GetCorrectLoginState() == false)
			{
				if (us.GetCorrectBufferedLicenseState()) //=== kontrola následného spojení guida a hodnot udělaných v programu
				{
					if (String.Compare(writenPassword, log.licPasswordBuff) == 0) //porovnání hesla uživatele!
					{
						/*=============================================================================
						* kontrola platnosti licence.... následuje pak metoda this.LoginNewUserAcount
						*/
						if (log.WarningForOldLicence(log.licEndingDateBuff))
						{
							// Copies the buffers of log, not this instance, into the user before
							// the flag and UID are set.
							log.LoginNewUserAcount(us); //pro celkové přihlášení nového uživatele
							us.LicenseLoginCorrectly(); //flag to show that we have opened license and can do something
							us.SetUserUID(log.licAuthorizationBuff);

							if (log.WarningForDefaultPassword(log.licPasswordBuff)) //check if default password has been used
							{
								result = 1;
							}
						}
						else
						{
							result = 2; // license is too old
						}
					}
					else
					{
						result = 3; // enetered password is incorrect
					}
				}
				else
				{
					result = 4; // licence file is corrupted
				}
			}
			else
			{
				result = 5; // login has already been used
			}

			return result;
		}

		/// <summary>
		/// Clear all variables with data about user. Used when loading license for example.
		/// </summary>
		public void ClearBufferLicenceItems()
		{
			licPathBuff = string.Empty;
			licNameBuff = string.Empty;
			licSurnameBuff = string.Empty;
			licCompanyBuff = string.Empty;
			licCountApplicationBuff = 0;
			for (int i = 0; i < 9; i++)
			{
				licApplicationBuff[i] = string.Empty;
			}
			licAuthorizationBuff = 0;
			licPasswordBuff = string.Empty;
			licHashBuff = string.Empty;
			licDateBuff = string.Empty;
			licEndingDateBuff = string.Empty;
			userIdForSignatureBuff = string.Empty;
			licIdentificationBuff = string.Empty;
		}
	}


}
