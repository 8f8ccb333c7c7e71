using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;

namespace ProgramatorII
{
    /// <summary>
    /// Static holder of every UI text. Each field starts as an empty string and keeps it until
    /// LoadLanguage succeeds in assigning it. After that it holds whatever the resource file
    /// supplied, including null for a key the file lacks. Forms read these fields directly, so they
    /// must be refreshed after a language change to show the new texts.
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// The trailing comments on these fields show the intended English text only. The real text
        /// always comes from the resource key assigned in LoadLanguage, so the resource file, not
        /// these comments, decides what the user sees.
        /// </summary>
        public static String tMessage1 = "";
        public static String tMessage2 = ""; // Enter your password!
        public static String tMessage3 = ""; // Device must be unlocked!
        public static String tMessage4 = ""; // Unknown Device!
        public static String tMessage5 = ""; // Device connection was lost!
        public static String tMessage6 = ""; // Device connection was lost!
        public static String tMessage7 = ""; // File doesn't exist or you don't have permission to save it!
        public static String tMessage8 = ""; // CPU type: 
        public static String tMessage9 = ""; // {0}. CPU is locked. Please unlock CPU!
        public static String tMessage10 = ""; // CPU is in secure mode!
        public static String tMessage11 = ""; // CPU is UNLOCK!
        public static String tMessage12 = ""; // This device does not have the function Code protection!
        public static String tMessage13 = ""; // Code is not protected! Nothing to unlock!
        public static String tMessage14 = ""; // CPU's UART in use!
        public static String tMessage15 = ""; // Please erase CPU to unlock!
        public static String tMessage16 = ""; // Code memory empty, nothing to erase!
        public static String tMessage17 = ""; // Warning! Code memory protected! Please choose unlock or erase and unlock!
        public static String tMessage18 = ""; // {0} Problem with writing the device!
        public static String tMessage19 = ""; // {0} Verify successful!
        public static String tMessage20 = ""; // {0} Problem with verify the device!
        public static String tMessage21 = ""; // {0} The code is verified and matches the one in the controller!
        public static String tMessage22 = ""; // Write Unsuccessful!
        public static String tMessage23 = ""; // Verify Unsuccessful!
        public static String tMessage24 = ""; // Error! Please try again!
        public static String tMessage25 = ""; // InstallFilter error!
        public static String tMessage26 = ""; // Installing drivers must be done with the administrator account!
        public static String tMessage27 = ""; // Installing drivers must be done with the administrator account!
        public static String tMessage28 = ""; // Lost connection with the device!
        public static String tMessage29 = ""; // Lost connection with the device!
        public static String tMessage30 = ""; // Lost connection with the device!
        public static String tMessage31 = ""; // Please select one file to "Code FLASH file"!
        public static String tMessage32 = ""; // Success of the communication channel with the device!
        public static String tMessage33 = ""; // Fail of establishing the communication channel with the device!
        public static String tMessage34 = ""; // Fail of establishing the communication channel with the device!
        public static String tMessage35a1 = ""; // CPU - DERIVATIVE IS UNKNOWN!
        public static String tMessage35a2 = ""; // This programmer is not compatible with inserted microcontroller!
        public static String tMessage35a3 = ""; // Please change the configuration and repeat the connection!
        public static String tMessage35a4 = ""; // Error! Please create a new diagnostic report and send it to technical support!
        public static String tMessage35b = ""; // It is recommended to reinstall Software to ensure smooth programmer operation!";
        public static String tMessage35c = ""; // If problem persists please contact Your distributor for more details!
        public static String tMessage35d = ""; // Unknown CPU detected!
        public static String tMessage36 = ""; // Do you want to open your license in the new window?
        public static String tMessage37 = ""; // License file information:
        public static String tMessage38 = ""; // Right name!
        public static String tMessage39 = ""; // Error name!";
        public static String tMessage40 = ""; // Right company!
        public static String tMessage41 = ""; // Error company!!";
        public static String tMessage42 = ""; // Right password!
        public static String tMessage43 = ""; // License expiration date for the specified version is valid!";
        public static String tMessage44 = ""; // License expiration date for the specified version is invalid!";
        public static String tMessage45 = ""; // Error password!
        public static String tMessage46 = ""; // Error no type set in license file!
        public static String tMessage47 = ""; // License file not selected!";
        public static String tMessage48 = ""; // License error!
        public static String tMessage49 = ""; // No programmer detected!
        public static String tMessage50 = ""; // No programmer detected!
        public static String tMessage51 = ""; // You must perform Security Key Initiation at first!!!!;
        public static String tMessage52 = ""; // lets continue privous validation...ERR:2 Actually start point AP!!!
        public static String tMessage53 = ""; // lets continue privous validation...ERR:1 Actually start point AP!!!
        public static String tMessage54 = ""; // Code memory empty!;
        public static String tMessage55 = ""; // Enter your old password!;
        public static String tMessage56 = ""; // Enter your new password!;
        public static String tMessage57 = ""; // Confirm new password!;
        public static String tMessage58 = ""; // Incorrect old password!;
        public static String tMessage59 = ""; // Incorrect confirmation!;
        public static String tMessage60 = ""; // Changing password successful!;
        public static String tMessage61 = ""; // Changing password unsuccessful!;
        public static String tMessage62 = ""; // Programming complete!;
        public static String tMessage63 = ""; // Warning! This page allow to connect with programmer. Please choose century button to page "SETTINGS".;
        public static String tMessage64 = ""; // Wrong file, please select file type *.s, *.srec, *.mot, *.hcp, *.elf.;
        public static String tMessage65 = ""; // The file size too big! Device {0} has memory size {1}Byte ({2}Kbyte).;
        public static String tMessage66 = ""; // Filepath contains non-ascii characters or is longer than 98 characters!;
        public static String tTitle1 = ""; // Message!;
        public static String tTitle2 = ""; // Errors during programming the device!;
        public static String tTitle3 = ""; // Errors during verify the device!;
        public static String tTitle4 = ""; // Connection!;
        public static String tTitle5 = ""; // Error!;
        public static String tTitle6 = ""; // Information!;
        public static String tTitle7 = ""; // License error!;
        public static String tTitle8 = ""; // Drivers installation failed;
        public static String tTitle9 = ""; // Changing password failed!;
        public static String tTitle10 = ""; // Crossover bugg;
        public static String tMenu1 = "";
        public static String tMenu1_1 = ""; // <Not used>;
        public static String tMenu2 = "";
        public static String tMenu2_1 = ""; // PORT;
        public static String tMenu2_2 = ""; // SETTINGS;
        public static String tMenu2_3 = ""; // HELP;
        public static String tMenu3 = "";
        public static String tMenu3_1 = ""; // CLOSE PROGRAM;
        public static String tMenu3_1_1 = ""; // ENG;
        public static String tMenu3_1_2 = ""; // PL;
        public static String tMenu3_1_3 = ""; // Load setting from file;
        public static String tMenu3_1_4 = ""; // Save setting to file;
        public static String tMenu3_1_5 = ""; // New license;
        public static String tMenu4 = "";
        public static String tMenu4_1 = ""; // RestartDevice (software);
        public static String tMenu4_2 = ""; // Bugg! (crossover)test;
        public static String tMenu4_3 = ""; // Probe inicjalization (crossover) test;
        public static String tVersion = ""; // Software version:;
        public static String tConfRelease = ""; // Device programming algorithms version:;
        public static String tConfVersion = ""; // Configurations file version: ;
        public static String tAvailableToVersion = ""; // License available to software version: ;
        public static String tOk = ""; // OK;
        public static String tCancel = ""; // CANCEL;
        public static String tLicense = ""; // License path:;
        public static String tLicenseFile = ""; // licenses;
        public static String tName = ""; // Name and Surname:;
        public static String tCompany = ""; // Company:;
        public static String tPassword = ""; // Password:;
        public static String tNoneType1 = ""; // Hardware type:;
        public static String tLicenseStateSelect = ""; // License check is disabled!;
        public static String tLicenseStateNoneSelect = ""; // Please select license file!;
        public static String tCheckboxAction0 = ""; // - Abort;
        public static String tCheckboxAction1 = ""; // - Erase test;
        public static String tCheckboxAction2 = ""; // - Program and verify;
        public static String tCheckboxAction3 = ""; // - Read;
        public static String tCheckboxAction4 = ""; // - Blank test;
        public static String tCheckboxAction5 = ""; // - Erase and Verify;
        public static String tStart = ""; // START;
        public static String tTabPage1 = ""; // STATE;
        public static String tTabPage2 = ""; // DIAGNOSTIC;
        public static String tTabPage3 = ""; // SETTINGS;
        public static String tTabPage4 = ""; // HELP;
        public static String tOpen = ""; // OPEN;
        public static String tClose = ""; // CLOSE;
        public static String tConnect = ""; // CONNECT;
        public static String tDisconnect = ""; // DISCONNECT;
        public static String tserialPortOpen = ""; // Port opened!;
        public static String tserialPortClose = ""; // Port not opened!;
        public static String tjtdaConnect = ""; // CONNECTED;
        public static String tjtdaDisconnect = ""; // DISCONNECTED;
        public static String tchannelA = ""; // "Channel established, waiting for correct...";
        public static String tchannelB = ""; // "Channel established, waiting for jump into correct position...";
        public static String tmikroKernelA = ""; // "Connected, please wait...";
        public static String tmikroKernelB = ""; // "Connected to MikroKernel";
        public static String tmikroKernelC = ""; // "Connected, you can change the mode...";
        public static String tinformation1 = ""; // Information;
        public static String tinformation2 = ""; // Found Programmers:;
        public static String tinformation3 = ""; // Founded in:;
        public static String tinformation4 = ""; // Unknown;
        public static String tinformation5a = ""; // Searching Connection;
        public static String tinformation5b = ""; // Busy!;
        public static String tinformation6 = ""; // Closed;
        public static String tinformation7 = ""; // Unknown;
        public static String tinformation8 = ""; // Serial Number:;
        public static String tinformation9 = ""; // Manufacturer:;
        public static String tinformation10 = ""; // Software Version:;
        public static String tinformation11 = ""; // Hardware State:;
        public static String tinformation12 = ""; // Firmware Version:;
        public static String tinformation13 = ""; // Special Features:;
        public static String tinformation14a = ""; // Product:;
        public static String tinformation14b = ""; // Device:;
        public static String tinformation15 = ""; // Database Version:;
        public static String tinformation16 = ""; // Configuration Version:;
        public static String tinformation17 = ""; // Architecture:;
        public static String tinformation18 = ""; // Target:;
        public static String tconnected = ""; // Connected;
        public static String terror = ""; // Error;
        public static String tnotavailable = ""; // Not available;
        public static String trefresh = ""; // REFRESH;
        public static String tsaveDiagnostic = ""; // SAVE DIAGNOSTIC;
        public static String tsave = ""; // SAVE;
        public static String tusersLevel = ""; // Level access:;
        public static String tuAdmin = ""; // ADMINISTRATORS;
        public static String tuUser = ""; //": USERS;
        public static String tuMaintenance = ""; //": MAINTENANCE;
        public static String tuService = ""; //": SERVICE;
        public static String tuProduce = ""; //": PRODUCE;
        public static String tDevice = ""; // Device:;
        public static String tUnit = ""; // Programmer:;
        public static String tConfiguration = ""; // Configuration:;
        public static String tchannel = ""; // Channel:;
        public static String tcontinue = ""; // CONTINUE;
        public static String tjldr = ""; // JLDR FILE:;
        public static String tstate = ""; // State;
        public static String tlog = ""; // LOG;
        public static String toldPassword = ""; // Old password;
        public static String tnewPassword = ""; // New password;
        public static String tconfirmation = ""; // Confirmation;
        public static String tpasswordTitle = ""; // Change password for controller unlock;
        public static String thelp = ""; // Help;
        public static String tabout = ""; // About Software;
        public static String tloginTitle = ""; // LOG IN;
        public static String texpirationDate = ""; // Expiration date:;
        public static String tunlimited = ""; // unlimited;
        public static String tbtnWrite1 = ""; // Product;
        public static String tbtnWrite2 = ""; // Code and data;
        public static String tbtnWrite3 = ""; // Unit Characteristics;
        public static String tbtnWrite4 = ""; // LoadInfo;
        public static String tbtnWrite5 = ""; // Unsecured UART;
        public static String tswVersion = ""; // Software version: ;
        public static String tdisallowConnection = ""; // Sorry, can't establish connection, programmer is closed by other user;
        public static String tfirstStep = ""; // Programming Steps;
        public static String tsecondStep = ""; // Connecting to the Programmer;
        public static String tthirdStep = ""; // Finishing connection to microcontroller;
        public static String tthirdStepInfoA = ""; // When programming the Flash of external memories device with more than 1 MB, the JTAG branching unit is recommended.; 
        public static String tthirdStepInfoB = ""; // When programmer connects to empty microcontroller or with locked core see - point (1.);
        public static String tthirdStepInfoC = ""; // When programmer connects to empty microcontroller or with locked core see - point (2.);
        public static String tonlyAdmin = ""; // Only administrator can change level acces!;
        public static String tlogInfo = ""; // Click to open log file;
        
        // Load language strings
        public static bool LoadLanguage(string language_file)
        {
            // Any failure, from opening the file to reading a single value, lands in the catch
            // below. Fields assigned before the failing call keep their new values, and the rest
            // keep their previous ones. A failed load can therefore leave a mix of two languages,
            // or of loaded texts and the initial empty strings.
            try
            {
                // ResXResourceSet reads and parses the whole file in its constructor. A missing,
                // unreadable or malformed file throws here, before any field changes, so all texts
                // stay as they were. The using block disposes the set once every value is copied
                // out; the copied strings stay valid after that.
                using (System.Resources.ResXResourceSet resxSet = new System.Resources.ResXResourceSet(language_file))
                {
                    // Messages
                    //
                    tMessage1 = resxSet.GetString("message1");
                    // The resource keys are the contract with every language file. Renaming a
                    // field leaves its key unchanged, but renaming a key string here means
                    // updating each language file too, or the field turns null.
                    tMessage2 = resxSet.GetString("message2");
                    tMessage3 = resxSet.GetString("message3");
                    tMessage4 = resxSet.GetString("message4");
                    tMessage5 = resxSet.GetString("message5");
                    tMessage6 = resxSet.GetString("message6");
                    tMessage7 = resxSet.GetString("message7");
                    tMessage8 = resxSet.GetString("message8");
                    tMessage9 = resxSet.GetString("message9");
                    tMessage10 = resxSet.GetString("message10");
                    tMessage11 = resxSet.GetString("message11");
                    tMessage12 = resxSet.GetString("message12");
                    tMessage13 = resxSet.GetString("message13");
                    tMessage14 = resxSet.GetString("message14");
                    tMessage15 = resxSet.GetString("message15");
                    tMessage16 = resxSet.GetString("message16");
                    tMessage17 = resxSet.GetString("message17");
                    tMessage18 = resxSet.GetString("message18");
                    tMessage19 = resxSet.GetString("message19");
                    tMessage20 = resxSet.GetString("message20");
                    tMessage21 = resxSet.GetString("message21");
                    tMessage22 = resxSet.GetString("message22");
                    tMessage23 = resxSet.GetString("message23");
                    tMessage24 = resxSet.GetString("message24");
                    tMessage25 = resxSet.GetString("message25");
                    tMessage26 = resxSet.GetString("message26");
                    tMessage27 = resxSet.GetString("message27");
                    tMessage28 = resxSet.GetString("message28");
                    tMessage29 = resxSet.GetString("message29");
                    tMessage30 = resxSet.GetString("message30");
                    tMessage31 = resxSet.GetString("message31");
                    tMessage32 = resxSet.GetString("message32");
                    tMessage33 = resxSet.GetString("message33");
                    tMessage34 = resxSet.GetString("message34");
                    // Lettered keys follow their fields exactly, e.g. field tMessage35a1 reads key
                    // "message35a1". Adding a new text means adding a field, a line here, and the
                    // same key to every language file.
                    tMessage35a1 = resxSet.GetString("message35a1");
                    tMessage35a2 = resxSet.GetString("message35a2");
                    tMessage35a3 = resxSet.GetString("message35a3");
                    tMessage35a4 = resxSet.GetString("message35a4");
                    tMessage35b = resxSet.GetString("message35b");
                    tMessage35c = resxSet.GetString("message35c");
                    tMessage35d = resxSet.GetString("message35d");
                    tMessage36 = resxSet.GetString("message36");
                    tMessage37 = resxSet.GetString("message37");
                    tMessage38 = resxSet.GetString("message38");
                    tMessage39 = resxSet.GetString("message39");
                    tMessage40 = resxSet.GetString("message40");
                    tMessage41 = resxSet.GetString("message41");
                    tMessage42 = resxSet.GetString("message42");
                    tMessage43 = resxSet.GetString("message43");
                    tMessage44 = resxSet.GetString("message44");
                    tMessage45 = resxSet.GetString("message45");
                    tMessage46 = resxSet.GetString("message46");
                    tMessage47 = resxSet.GetString("message47");
                    tMessage48 = resxSet.GetString("message48");
                    tMessage49 = resxSet.GetString("message49");
                    tMessage50 = resxSet.GetString("message50");
                    tMessage51 = resxSet.GetString("message51");
                    tMessage52 = resxSet.GetString("message52");
                    tMessage53 = resxSet.GetString("message53");
                    tMessage54 = resxSet.GetString("message54");
                    tMessage55 = resxSet.GetString("message55");
                    tMessage56 = resxSet.GetString("message56");
                    tMessage57 = resxSet.GetString("message57");
                    tMessage58 = resxSet.GetString("message58");
                    tMessage59 = resxSet.GetString("message59");
                    tMessage60 = resxSet.GetString("message60");
                    tMessage61 = resxSet.GetString("message61");
                    tMessage62 = resxSet.GetString("message62");
                    tMessage63 = resxSet.GetString("message63");
                    tMessage64 = resxSet.GetString("message64");
                    tMessage65 = resxSet.GetString("message65");
                    // The last numbered message. A message67 field needs its own line here;
                    // nothing loops over the keys.
                    tMessage66 = resxSet.GetString("message66");

                    // Titles
                    //
                    tTitle1 = resxSet.GetString("title1");
                    tTitle2 = resxSet.GetString("title2");
                    tTitle3 = resxSet.GetString("title3");
                    tTitle4 = resxSet.GetString("title4");
                    tTitle5 = resxSet.GetString("title5");
                    tTitle6 = resxSet.GetString("title6");
                    tTitle7 = resxSet.GetString("title7");
                    tTitle8 = resxSet.GetString("title8");
                    tTitle9 = resxSet.GetString("title9");
                    tTitle10 = resxSet.GetString("title10");

                    // MenuStrip
                    //
                    tMenu1 = resxSet.GetString("menu1");
                    tMenu1_1 = resxSet.GetString("menu1_1");
                    tMenu2 = resxSet.GetString("menu2");
                    tMenu2_1 = resxSet.GetString("menu2_1");
                    tMenu2_2 = resxSet.GetString("menu2_2");
                    tMenu2_3 = resxSet.GetString("menu2_3");
                    tMenu3 = resxSet.GetString("menu3");
                    tMenu3_1 = resxSet.GetString("menu3_1");
                    tMenu3_1_1 = resxSet.GetString("menu3_1_1");
                    tMenu3_1_2 = resxSet.GetString("menu3_1_2");
                    tMenu3_1_3 = resxSet.GetString("menu3_1_3");
                    tMenu3_1_4 = resxSet.GetString("menu3_1_4");
                    tMenu3_1_5 = resxSet.GetString("menu3_1_5");
                    tMenu4 = resxSet.GetString("menu4");
                    tMenu4_1 = resxSet.GetString("menu4_1");
                    tMenu4_2 = resxSet.GetString("menu4_2");
                    tMenu4_3 = resxSet.GetString("menu4_3");

                    // Software information
                    //
                    tVersion = resxSet.GetString("version");
                    tConfRelease = resxSet.GetString("confRelease");
                    tConfVersion = resxSet.GetString("confVersion");
                    tAvailableToVersion = resxSet.GetString("availableToVersion");

                    // License information
                    //
                    tOk = resxSet.GetString("ok");
                    tCancel = resxSet.GetString("cancel");
                    tLicense = resxSet.GetString("license");
                    tLicenseFile = resxSet.GetString("licenseFile");
                    tName = resxSet.GetString("name");
                    tCompany = resxSet.GetString("company");
                    tPassword = resxSet.GetString("password");
                    tNoneType1 = resxSet.GetString("noneType1");
                    tLicenseStateSelect = resxSet.GetString("licenseStateSelect");
                    tLicenseStateNoneSelect = resxSet.GetString("licenseStateNoneSelect");
                    // The six checkbox action texts are numbered 0 to 5 and load one to one from
                    // "checkboxAction0" to "checkboxAction5".
                    tCheckboxAction0 = resxSet.GetString("checkboxAction0");
                    tCheckboxAction1 = resxSet.GetString("checkboxAction1");
                    tCheckboxAction2 = resxSet.GetString("checkboxAction2");
                    tCheckboxAction3 = resxSet.GetString("checkboxAction3");
                    tCheckboxAction4 = resxSet.GetString("checkboxAction4");
                    tCheckboxAction5 = resxSet.GetString("checkboxAction5");

                    // TabPage (1,2,3) strings
                    //
                    tStart = resxSet.GetString("start");
                    tTabPage1 = resxSet.GetString("tabPage1");
                    tTabPage2 = resxSet.GetString("tabPage2");
                    tTabPage3 = resxSet.GetString("tabPage3");
                    tTabPage4 = resxSet.GetString("tabPage4");
                    tOpen = resxSet.GetString("open");
                    tClose = resxSet.GetString("close");
                    tConnect = resxSet.GetString("connect");
                    tDisconnect = resxSet.GetString("disconnect");
                    // These fields start with a lower-case letter after the t prefix, e.g.
                    // tserialPortOpen. The key drops only the t, giving "serialPortOpen", and
                    // keeps the case of the rest.
                    tserialPortOpen = resxSet.GetString("serialPortOpen");
                    tserialPortClose = resxSet.GetString("serialPortClose");
                    tjtdaConnect = resxSet.GetString("jtdaConnect");
                    tjtdaDisconnect = resxSet.GetString("jtdaDisconnect");
                    tchannelA = resxSet.GetString("channelA");
                    tchannelB = resxSet.GetString("channelB");
                    tmikroKernelA = resxSet.GetString("mikroKernelA");
                    tmikroKernelB = resxSet.GetString("mikroKernelB");
                    tmikroKernelC = resxSet.GetString("mikroKernelC");
                    tinformation1 = resxSet.GetString("information1");
                    tinformation2 = resxSet.GetString("information2");
                    tinformation3 = resxSet.GetString("information3");
                    tinformation4 = resxSet.GetString("information4");
                    tinformation5a = resxSet.GetString("information5a");
                    tinformation5b = resxSet.GetString("information5b");
                    tinformation6 = resxSet.GetString("information6");
                    tinformation7 = resxSet.GetString("information7");
                    tinformation8 = resxSet.GetString("information8");
                    tinformation9 = resxSet.GetString("information9");
                    tinformation10 = resxSet.GetString("information10");
                    tinformation11 = resxSet.GetString("information11");
                    tinformation12 = resxSet.GetString("information12");
                    tinformation13 = resxSet.GetString("information13");
                    tinformation14a = resxSet.GetString("information14a");
                    tinformation14b = resxSet.GetString("information14b");
                    tinformation15 = resxSet.GetString("information15");
                    tinformation16 = resxSet.GetString("information16");
                    tinformation17 = resxSet.GetString("information17");
                    tinformation18 = resxSet.GetString("information18");
                    tconnected = resxSet.GetString("connected");
                    terror = resxSet.GetString("error");
                    tnotavailable = resxSet.GetString("notavailable");
                    trefresh = resxSet.GetString("refresh");
                    tsaveDiagnostic = resxSet.GetString("saveDiagnostic");
                    tsave = resxSet.GetString("save");
                    tusersLevel = resxSet.GetString("usersLevel");
                    // The user level fields follow the same pattern: tuAdmin reads key "uAdmin".
                    tuAdmin = resxSet.GetString("uAdmin");
                    tuUser = resxSet.GetString("uUser");
                    tuMaintenance = resxSet.GetString("uMaintenance");
                    tuService = resxSet.GetString("uService");
                    tuProduce = resxSet.GetString("uProduce");
                    tDevice = resxSet.GetString("device");
                    tUnit = resxSet.GetString("unit");
                    tConfiguration = resxSet.GetString("configuration");
                    tchannel = resxSet.GetString("channel");
                    // The key is "continueText", not "continue". A language file that names the
                    // entry "continue" leaves this field null.
                    tcontinue = resxSet.GetString("continueText");
                    tjldr = resxSet.GetString("jldr");
                    tstate = resxSet.GetString("state");
                    tlog = resxSet.GetString("log");
                    toldPassword = resxSet.GetString("oldPassword");
                    tnewPassword = resxSet.GetString("newPassword");
                    tconfirmation = resxSet.GetString("confirmation");
                    tpasswordTitle = resxSet.GetString("passwordTitle");

                    // HELP string information
                    //
                    thelp = resxSet.GetString("help");
                    tabout = resxSet.GetString("about");
                    tloginTitle = resxSet.GetString("loginTitle");
                    texpirationDate = resxSet.GetString("expirationDate");
                    tunlimited = resxSet.GetString("unlimited");

                    // The write button labels are numbered 1 to 5 with no gap. Each key matches
                    // its field minus the t.
                    tbtnWrite1 = resxSet.GetString("btnWrite1");
                    tbtnWrite2 = resxSet.GetString("btnWrite2");
                    tbtnWrite3 = resxSet.GetString("btnWrite3");
                    tbtnWrite4 = resxSet.GetString("btnWrite4");
                    tbtnWrite5 = resxSet.GetString("btnWrite5");
                    // tswVersion is loaded separately from tVersion above. The two read different
                    // keys, "swVersion" and "version", so a file must hold both.
                    tswVersion = resxSet.GetString("swVersion");

                    // The step texts keep their letter suffixes, e.g. tthirdStepInfoA reads
                    // "thirdStepInfoA".
                    tfirstStep = resxSet.GetString("firstStep");
                    tsecondStep = resxSet.GetString("secondStep");
                    tthirdStep = resxSet.GetString("thirdStep");
                    tthirdStepInfoA = resxSet.GetString("thirdStepInfoA");
                    tthirdStepInfoB = resxSet.GetString("thirdStepInfoB");
                    tthirdStepInfoC = resxSet.GetString("thirdStepInfoC");
                    tonlyAdmin = resxSet.GetString("onlyAdmin");
                    tdisallowConnection = resxSet.GetString("disallowConnection");
                    tlogInfo = resxSet.GetString("logInfo");
                }
                // Reached only when every GetString call returned without throwing. A true result
                // does not mean every key was present, because missing keys gave null fields
                // without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // A StackFrame built with true captures file and line data for this catch site.
                // Without it, the log entry would hold no location detail.
                StackTrace st = new StackTrace(new StackFrame(true));
                // ex.ToString() puts the exception type, message and inner stack into the log
                // text, so the failing key or file reason can be found afterwards.
                BugList.AddBugToFile(Settings.dataBugPath, st, true, true, "Error in load texts - " + ex.ToString());
                // Callers must check this result, because the fields may now hold a partly updated
                // set of texts.
                return false;
            }
        }
    }
}
