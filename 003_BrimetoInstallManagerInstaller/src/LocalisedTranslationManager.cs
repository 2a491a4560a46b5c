/*
 * Supplies the installer's Traditional Chinese texts as read-only properties of one class,
 * together with three language identifiers and two font sizes. Each getter returns a fixed
 * literal, so the class holds no state, needs no setup, and any instance gives the same results.
 * Many texts contain composite-format slots such as {0} and {1}. These read correctly only after
 * String.Format-style formatting with enough arguments. Some texts instead carry a
 * $(ProductFullName) token, which is returned unexpanded, and paragraph breaks are embedded as
 * \r\n sequences.
 */
using System;

namespace Brimeto.InstallManager.Installer
{
    /// <summary>
    /// Has no fields and no setters, so callers can read a text but never replace it at run time.
    /// Changing any wording means editing the literal here. Regions only group related texts and
    /// have no effect on behaviour.
    /// </summary>
    public class LocalisedTranslationManager
    {
        #region Read-Only Localised Strings

        /// <summary>
        /// Yes, No and the Softkey* values are short captions. Some longer messages below quote the
        /// same words inside their sentences, so rewording a caption can leave a message that names
        /// a label the user no longer sees.
        /// </summary>
        public string Yes { get { return "是"; } }
        public string No { get { return "否"; } }
        public string SoftkeyCancel { get { return "取消"; } }
        public string SoftkeyClose { get { return "關閉"; } }
        public string SoftkeyFinish { get { return "結束"; } }
        public string SoftkeyOk { get { return "確定"; } }
        /// <summary>
        /// Error and UnknownError are single words with no slots, so they can be shown directly,
        /// for example as a dialog title.
        /// </summary>
        public string Error { get { return "錯誤"; } }
        public string UnknownError { get { return "不明錯誤"; } }
        public string Offline { get { return "離線"; } }

        // Force a minimum font size - this allows us to force the font size used on
        // ppc on a ppc, hpc or desktop app. (Ideally the UI library should just support
        // changing font sizes through settings properly so that we could remove this
        // little hack !)
        public float MinimumFontSize { get { return 11; } }
        /// <summary>
        /// Is 3 above the minimum of 11 returned just above. Both are float, so they can be handed
        /// directly to APIs that take fractional font sizes.
        /// </summary>
        public float BigButtonFontSize { get { return 14; } }

        /// <summary>
        /// The three language identifiers have different roles. This one is a display name. The
        /// next is a single word with no spaces. The last is a culture code.
        /// </summary>
        public string TranslatedLanguage { get { return "Chinese (Traditional)"; } }
        public string TranslatedLanguageEnglishName { get { return "TraditionalChinese"; } }        
        /// <summary>
        /// zh-CHT is a culture-name string of the kind System.Globalization.CultureInfo recognises
        /// for Traditional Chinese. If it is edited, it must stay a valid culture name for anything
        /// that builds a CultureInfo from it.
        /// </summary>
        public string TranslatedCulture { get { return "zh-CHT"; } }

        /// <summary>
        /// Needs two arguments. {0} appears twice: once on its own and once as the stem of a log
        /// file name inside quotes, so passing "Setup" names the file Setup.log. {1} sits between
        /// the two sentences with no spacing of its own, so it supplies whatever separates them.
        /// </summary>
        public string AppHasEncounteredAnError { get { return "{0} 遇到錯誤。{1}請把‘{0}.log’檔案和引起錯誤的說明電郵給您的Brimeto代表處。"; } }
        public string ApplicationsWillBeUninstalled { get { return "繼續安裝軟體之前將卸載以下應用程式"; } }
        /// <summary>
        /// {0} is the bare number and the percent sign is literal. Passing 80 gives the number
        /// followed by %, while passing "80%" would print the sign twice.
        /// </summary>
        public string BatteryPercent { get { return "電池{0}%"; } }
        public string Browse { get { return "瀏覽..."; } }
        public string Completed { get { return "已完成。"; } }
        public string ComputerRestartRequired { get { return "需要重啟電腦"; } }
        public string ConnectedToNonSupportedDevice { get { return "連結到不支援的設備。"; } }
        public string ConvertingFiles { get { return "轉換檔案..."; } }
        public string CopyingDataFilesFromDevice { get { return "從設備拷貝資料檔案..."; } }
        public string CopyingDataFilesToDevice { get { return "拷貝資料檔案到設備..."; } }
        public string CopyingToDevice { get { return "拷貝到設備..."; } }
        public string CreateCustomDataFolder { get { return "建立自訂資料檔案夾"; } }
        public string CreateFolder { get { return "建立資料夾"; } }
        /// <summary>
        /// Has no slots, so it can be shown without formatting. The single \r\n\r\n splits it into
        /// two paragraphs with a blank line between them.
        /// </summary>
        public string CustomDataFolderInformation { get { return "建立一个包含自訂資料檔案的資料夾作為軟體安裝、升級或需要时的一部分傳送到控制器。\r\n\r\n用“安装更新”標籤中的“待上傳自訂資料檔案夾”項目管理是否傳送檔案和从哪個(些)資料夾傳送。"; } }
        public string DeletingDataFilesOnDevice { get { return "刪除設備中的資料檔案..."; } }
        /// <summary>
        /// {0} is used twice and {1} once, so exactly two arguments are needed. The \r\n\r\n
        /// pairs give the blank lines between paragraphs in the dialog.
        /// </summary>
        public string DowngradeInstructions { get { return "不能安裝{0}版本{1}。\r\n\r\n已經安裝了一個較新版本的{0}，必須先卸載了它才能繼續。\r\n\r\n點擊“更多資訊”獲得關於如何安裝早期版本軟體的說明。"; } }
        /// <summary>
        /// Takes one argument, the product name, inserted once.
        /// </summary>
        public string ANewerVersionIsAlreadyInstalled { get { return "已經安裝了較新版本的{0}，並且必須與所有語言檔案一起卸載，然後才能繼續。"; } }
        public string Domain { get { return "域名"; } }
        public string DoNotShowDialogAgain { get { return "不要再顯示此對話方塊。"; } }
        public string Download { get { return "下載"; } }
        public string DownloadComplete { get { return "下載完成。"; } }
        public string DownloadingInProgress { get { return "下載中..."; } }
        public string DownloadingJobConverters { get { return "正下載任務轉換器..."; } }
        public string DoYouWantToContinue { get { return "你想要繼續嗎?"; } }
        /// <summary>
        /// Uses the $(ProductFullName) token rather than a {0} slot. String.Format leaves that
        /// token untouched, so the product name appears only if something replaces the token before
        /// display.
        /// </summary>
        public string EnsuringTAIMUpToDate { get { return "確保$(ProductFullName)已更新。"; } }
        /// <summary>
        /// {0} receives the installed version text after the colon, with no space added by the
        /// template.
        /// </summary>
        public string ExistingVersion1 { get { return "現有版本:{0}"; } }
        public string FailedToContactUpdatesServer { get { return "聯絡更新伺服器失敗。"; } }
        public string FailedToCopyLicenseToDevice { get { return "把許可拷貝到設備失敗。"; } }
        /// <summary>
        /// {0} is the copy destination, inserted mid-sentence with no surrounding spaces.
        /// </summary>
        public string FailedToCopyBrimetoDataFilesCheckYourSettings { get { return "拷貝 Brimeto Data 檔案到{0}失敗。檢查您的設定。"; } }
        public string GettingLicenseFile { get { return "為您的設備獲取許可檔案..."; } }
        public string GettingListOfAvailableProducts { get { return "正在获取可用產品清单..."; } }
        public string GettingListOfAvailableVersions { get { return "正在獲得可用版本的清單..."; } }
        public string GettingListOfUpdates { get { return "獲取更新清單..."; } }
        public string GettingServerInformation { get { return "獲取伺服器資訊..."; } }
        public string InstallationAborted { get { return "安裝已丟棄。"; } }
        public string InstallationComplete { get { return "安裝完成。"; } }
        public string Installing { get { return "正在安裝..."; } }
        /// <summary>
        /// Like EnsuringTAIMUpToDate, this relies on the $(ProductFullName) token, not on a format
        /// argument.
        /// </summary>
        public string InstallingProduct { get { return "正在安裝 $(ProductFullName)..."; } }
        public string InvalidSoftwareConfiguration { get { return "伺服器還没有為您的設備產生可用的軟體配置檔案。請聯絡Brimeto支援。"; } }
        public string LicenseNotFoundContinueQuestion { get { return "找不到此設備的許可。如果選擇繼續，您能把軟體安裝到設備上，但是直到有效許可安裝到設備上，它才能正常作業。"; } }
        public string LicenseUnavailable { get { return "得不到許可"; } }
        public string LogFile { get { return "日誌檔"; } }
        /// <summary>
        /// This label is quoted inside DowngradeInstructions and
        /// ClickMoreInformationForInstructionsOnInstallNewerOS, so a change here should be mirrored
        /// there.
        /// </summary>
        public string MoreInformation { get { return "更多資訊"; } }
        public string NoSoftwareConfiguration { get { return "伺服器還没有為您的設備產生軟體配置檔案。請聯絡Brimeto支援。"; } }
        public string NotConnected { get { return "未連接"; } }
        public string NotInstalled { get { return "沒安裝。"; } }
        public string NoUpdatesAvailable { get { return "此時無更新可用。"; } }
        public string NoUpdatesAvailableYourDevice { get { return "無更新可用。您的設備已更新。"; } }
        public string Online { get { return "線上"; } }
        public string Open { get { return "打開..."; } }
        public string OverwriteExistingFiles { get { return "覆蓋現有檔案"; } }
        public string Password { get { return "密碼"; } }
        public string Product { get { return "產品"; } }
        public string ProxyServerRequiresAuthentication { get { return "代理伺服器需要驗證"; } }
        /// <summary>
        /// Each of these firmware, software and licence prompts is a heading, a single \r\n, then a
        /// prompt line. Elsewhere, paragraphs are separated by a blank line made with \r\n\r\n.
        /// </summary>
        public string ReadyToDownloadFirmware { get { return "準備下載 $（ProductFullName）韌體。\r\n 選擇要下載的韌體："; } }
        public string ReadyToInstallSoftware { get { return "準備好安裝$(ProductFullName)軟體\r\n選擇要安裝的應用程式:"; } }
        public string ReadyToInstallFirmware { get { return "準備安裝 $（ProductFullName）韌體。\r\n選擇要安裝的韌體："; } }
        public string ReadyToInstallLicenses { get { return "安装$ProductFullName）許可已准备就绪。\r\n選擇要安装的許可："; } }
        public string ReleaseNotes { get { return "發佈說明"; } }
        public string ResettingDevice { get { return "重設定設備。"; } }
        /// <summary>
        /// Needs two arguments, each placed where a choice label belongs. Passing two button
        /// captions makes the sentence name exactly those two choices.
        /// </summary>
        public string RestartRequired { get { return "完成此安裝需要重啟您的電腦。點擊{0}立即重啟，或點擊{1}稍後重啟。"; } }
        public string SelectAppsToInstall { get { return "選擇要安裝的應用程式。"; } }
        public string SelectFolderToDownloadInstallFilesTo { get { return "選擇要下載安裝檔案的資料夾"; } }
        /// <summary>
        /// {0} is inserted in front of the word for product.
        /// </summary>
        public string SelectingProduct { get { return "選擇{0}產品"; } }
        public string SelectingVersion { get { return "正在選擇版本..."; } }
        public string ServerIsCurrentlyDown { get { return "當前伺服器關閉以進行維護。請稍後再試。"; } }
        public string SoftkeyHelp { get { return "說明"; } }
        public string Controller { get { return "控制器"; } }
        public string SourceLocation { get { return "來源位置"; } }
        public string Receiver { get { return "接收器"; } }
        public string NewFolder { get { return "新資料夾"; } }
        public string ThereWasAProblemDownloading { get { return "下載更新有問題，請檢查網路連結。"; } }
        public string ThereWasAProblemEstablishingTrustedConnection { get { return "無法建立與更新伺服器的受信任連接。請檢查設備上的日期和時間是否正確。"; } }
        public string ThisDeviceNotRegistered { get { return "當前此設備沒註冊到某一組織，請聯絡Brimeto代表處獲得幫助。"; } }
        /// <summary>
        /// {0} follows a colon and one literal space.
        /// </summary>
        public string ToInstall1 { get { return "安裝: {0}"; } }
        public string UnableToDisplayHelp { get { return "不能顯示說明"; } }
        public string UnableToFindOfflineInstallFiles { get { return "從這台設備中找不到安裝資訊。確保為此設備新建了離線套裝。"; } }
        public string UnableToRetrieveLicenseFile { get { return "不能為您的設備取回許可檔案。請聯絡您的Brimeto代表處取得幫助。"; } }
        public string Unavailable { get { return "不可用"; } }
        public string UninstallApplications { get { return "卸載應用程式"; } }
        public string UninstallInstructions { get { return "請確保繼續之前關閉設備上的所有應用程式。在卸載過程中檢查設備上的訊息。"; } }
        public string Uninstalling { get { return "正在卸載..."; } }
        public string UpdateCanceled { get { return "更新取消。"; } }
        public string UpdateOfYourDeviceFailed { get { return "更新設備失敗。"; } }
        public string Username { get { return "使用者名稱"; } }
        /// <summary>
        /// {0} is used twice but filled by one argument, so the same name appears in both
        /// sentences.
        /// </summary>
        public string WaitingForBrimetoLauncherClose { get { return "沒關閉 {0}，不能繼續此安裝。等待{0}退出..."; } }
        public string YourDeviceIsUpToDate { get { return "您的設備已更新并準備好使用。"; } }
        /// <summary>
        /// {0} is the minimum operating-system version, placed before the final full stop.
        /// </summary>
        public string YourDeviceOSTooOldMinimumVersion1 { get { return "您設備的作業系統太舊。需要的最低版本是{0}。"; } }
        public string YourSoftwareInstalled { get { return "您的軟體已經成功安裝，但是您的控制器需要激活才能獲得有效許可。請聯絡您的Brimeto當地經銷商。"; } }
        public string Warning { get { return "警告"; } }

        public string MenuAbout { get { return "關於"; } }
        public string AboutProduct { get { return "關於$(ProductFullName)"; } }
        public string Version { get { return "版本"; } }
        public string ComputerUniqueID { get { return "電腦唯一ID"; } }
        public string SerialNumber { get { return "序號"; } }
        public string Computer { get { return "電腦"; } }
        public string ThirdPartyWindowsComputer { get { return "Windows電腦"; } }
        public string Install { get { return "安裝"; } }
        public string Register { get { return "註冊者"; } }
        /// <summary>
        /// Both numeric slots are followed by a literal Mb, so callers pass bare numbers. For
        /// example, 12 and 50 read as free space 12Mb against a recommended 50Mb. Two \r\n\r\n
        /// breaks give three paragraphs, the last a yes/no question.
        /// </summary>
        public string LowDeviceDiskSpaceMessage { get { return "可用記憶空間是{0}Mb。推薦的最小空間是{1}Mb。\r\n\r\n如果設備的可用空間不足，一些元件可能無法安裝，並且已有資料可能無法拷貝到設備上。\r\n\r\n您想繼續嗎?"; } }
        /// <summary>
        /// {0} is followed by GB, unlike the Mb in the device message above. The two values
        /// therefore have to be in different units before formatting.
        /// </summary>
        public string LowHostDiskSpaceWarning { get { return "可用儲存空間很低。推薦您安裝時具有至少 {0} GB 的空間。\r\n\r\n您是否繼續?"; } }
        /// <summary>
        /// Has no slots and ends in a question, so it suits a yes/no dialog shown without
        /// formatting.
        /// </summary>
        public string NoLanguageSelectedWarning { get { return "沒有選定語言。安裝軟體時將不帶說明檔案。\r\n\r\n您是否想繼續?"; } }
        /// <summary>
        /// The title takes one argument, and the message below takes two.
        /// </summary>
        public string IMDataUpgradeTitle { get { return "{0}資料升級"; } }
        /// <summary>
        /// {0} falls inside the first sentence. {1} sits between the two sentences with no spacing
        /// of its own, so it controls how they are separated.
        /// </summary>
        public string IMDataUpgradeMessage { get { return "從這台電腦升級連接的控制器于{0}中斷。{1}您想升級和重裝先前下載的資料檔案嗎?"; } }
        /// <summary>
        /// This and the next text each take a single file name as {0}.
        /// </summary>
        public string File1NotInFileSet { get { return "檔案:{0}不在檔案集中。"; } }
        public string FailedToDownloadFile1 { get { return "未能下載檔案:{0}。"; } }

        public string UnableToSetRequestedVersion { get { return "不能為請求的版本得到更新。請聯絡您的 Brimeto 代表獲取幫助。"; } }
        public string Settings { get { return "設定"; } }
        /// <summary>
        /// Each of these two demo texts takes one argument, the product name.
        /// </summary>
        public string APreviousDemoVersionIsAlreadyInstalled { get { return "以前的{0}演示版本已經安裝。建議在您繼續之前卸載它。"; } }
        public string UnableToCreateDemonstration { get { return "無法為{0}建立演示"; } }
        public string CreateDemoLicenses { get { return "建立演示許可"; } }
        public string NoDemonstrationsAvailableToClaimForThisDevice { get { return "聲明此設備沒有演示可用。"; } }
        /// <summary>
        /// {0} appears twice and takes one argument. The button names are quoted here as
        /// literal text, so they have to stay in step with the button captions shown to the user.
        /// </summary>
        public string ThereIsAlreadyADemoVersionInstalled { get { return "已經安裝了{0}的演示版本。\r\n\r\n 您將要安裝{0}的許可版本，因此建議您在繼續之前卸載演示版本。\r\n\r\n 點擊'卸載'先卸載軟體的演示版本，或點擊'確定'繼續而不卸載。"; } }
        /// <summary>
        /// Follows the DowngradeInstructions argument pattern: {0} twice and {1} once, so two
        /// arguments are needed. It adds a final warning paragraph. The quoted button word is the
        /// text SoftkeyUninstall returns. Each paragraph after the first starts with a space after
        /// its \r\n\r\n.
        /// </summary>
        public string DowngradeInstructionsWithAutomaticUninstall { get { return "不能安裝{0}版本{1}。\r\n\r\n 已經安裝了一個較新版本的{0}，必須先卸載了它才能繼續。\r\n\r\n 點擊“卸載”以自動卸載目前版本的軟體。\r\n\r\n 警告：Brimeto Data 資料夾中的數據不會降級，因此可能與要安裝的版本不相容。"; } }
        public string CreateDemo { get { return "建立演示"; } }
        /// <summary>
        /// This text and the two below each take one argument, the product name, used once.
        /// </summary>
        public string ThisDeviceIsNotLicensedForProduct { get { return "此設備未獲得{0}的許可。"; } }
        public string IfYouExpectThisDeviceToAlreadyBeLicensedForProductContactBrimetoDistributor { get { return "如果您認為此設備已獲得{0}許可，請聯絡您的 經銷商。"; } }
        public string IfYouWantToInstallADemonstrationVersionOfProduct { get { return "如果您想安裝{0}的演示版本，請使用您的 Brimeto ID 在下面的登入按鈕登入。如果您沒有 Brimeto ID，您可以從登入螢幕建立一個。"; } }

        /// <summary>
        /// {0} occurs twice and takes one argument, so the product name is repeated in both
        /// clauses.
        /// </summary>
        public string OnceYouAreSignedInYouCanCreateADemoLicense { get { return "一旦您登入後，您可以建立{0}演示許可，然後安裝{0}軟體。"; } }
        /// <summary>
        /// The product name and the minimum version are literal text rather than slots, so
        /// supporting another version means editing the string.
        /// </summary>
        public string DemoLicenseOnlySupportsTA201810OrLater { get { return "此演示許可僅支援Brimeto Access 2018.10或更高版本的安裝。"; } }
        /// <summary>
        /// Every figure here is literal rather than a slot: the 30-day connection period and the
        /// 30-observation job limit. Changing either limit means editing this string.
        /// </summary>
        public string DemoLicensesAreFullyFunctional { get { return "展示許可功能齊全，允許在前30天連接到 GNSS 接收器和全站儀。30天後，您只能連接 GNSS 模擬器和手動儀器。您可以僅將30個觀察值儲存到任務中，但是只能開啟和檢查在其他位置建立的較大任務。"; } }
        public string CreateLicense { get { return "開設許可"; } }
        public string EnableApplication { get { return "啟用"; } }
        public string EnableInstall { get { return "啟用安裝"; } }
        public string GettingListOfAdditionalApplications { get { return "正在取得附加應用程式清單..."; } }
        /// <summary>
        /// Has no slot, unlike NDaysRemaining below, so it can be shown as is for a count of one.
        /// NDaysRemaining with 5 instead gives the number 5 in the same sentence shape.
        /// </summary>
        public string OneDayRemaining { get { return "還剩1天"; } }
        public string NDaysRemaining { get { return "還剩{0}天"; } }
        /// <summary>
        /// Takes only the day count, with no "remaining" wording, so it fits a column or label
        /// rather than a sentence.
        /// </summary>
        public string NDays { get { return "{0}天"; } }
        public string Expired { get { return "已過期"; } }
        public string CreatingLicenses { get { return "為附加應用程式開設許可..."; } }
        public string SelectAdditionalApplications { get { return "選擇附加應用程式為此開設許可:"; } }
        public string SelectApplicationsToEnableForInstalling { get { return "選擇要安裝的應用程式："; } }
        public string UnableToCreateLicense { get { return "無法為附加應用開設許可。請聯絡Brimeto支援。"; } }
        public string Trials { get { return "試用"; } }
        public string Partners { get { return "合作夥伴"; } }
        public string SupportingApplications { get { return "支援應用"; } }
        public string DeviceNotLicensedForUpdates { get { return "此設備似乎沒有任何軟體更新的許可。請聯絡Brimeto支援。"; } }
        /// <summary>
        /// The quoted label matches the text ShowAll returns, so renaming that button means editing
        /// this message as well.
        /// </summary>
        public string DeviceNotLicensedShowAllProducts { get { return "此設備并未對任何產品授予許可權。點擊‘顯示所有’以檢視所有產品。"; } }
        public string RequiresExtendedWarranty { get { return "需要延長保證"; } }
        public string CreateAnAccount { get { return "開設帳戶"; } }
        public string UsernameEmail { get { return "Email"; } }
        public string ForgotPassword { get { return "忘記了密碼？"; } }
        public string SoftkeySignIn { get { return "登入"; } }
        public string BrimetoCentralAuthenticationService { get { return "Brimeto中央認證服務"; } }
        /// <summary>
        /// {0} appears twice from one argument, and the two sentences are split by a blank line.
        /// </summary>
        public string TAIMWillCloseToCompleteLicensing { get { return "{0}即將完成許可處理。\r\n\r\n此後請重新開啟{0}。"; } }
        public string UserValidationFailed { get { return "使用者驗證失敗。請檢查輸入的憑證，或者開設一個帳戶。"; } }
        public string PleaseEnterEmailAndPassword { get { return "請輸入郵件地址和密碼。"; } }
        public string LoginScreenInformation { get { return "如要下載軟體，請在下面輸入登入詳細資料。"; } }
        public string EnterYourLoginDetails { get { return "在下面輸入您的登入細節。"; } }
        public string LicenseCreated { get { return "許可已開設"; } }
        public string LicenseCreationSucceeded { get { return "已經開設了許可，現在可以安裝應用程式了。"; } }
        public string BrimetoPrivacyStatement { get { return "Brimeto的隱私聲明"; } }

        public string UnableToGetSerialNumberForDevice { get { return "無法為此設備取得序號。請重設設備后再試，或者聯絡Brimeto支援。"; } }
        public string LicenseAssignedSuccessfully { get { return "許可已分配到此装置， 現在可以安裝。"; } }
        public string LicenseAssigned { get { return "許可已分配"; } }
        public string AssignLicense { get { return "分配許可"; } }
        public string UnassignedLicenses { get { return "未分配的許可"; } }
        public string AssigningLicenses { get { return "正在將許可分配到已連線的設備..."; } }
        public string LoginToListUnassignedLicenses { get { return "登入獲取未分配的許可清單"; } }
        public string SelectUnassignedLicense { get { return "選擇未分配的許可，套用到已連線的設備"; } }
        public string UnassignedLicensesNotSupported { get { return "此版本不支援未分配的許可。"; } }
        /// <summary>
        /// The product name and required version are literal, not slots, so this text takes no
        /// arguments.
        /// </summary>
        public string ToAssignUnassignedLicensesNeedLaterTAVersion { get { return "分配還未分配的許可，需要安裝 Brimeto Access 版本 2013.40 或更高版本。"; } }
        public string CheckingLicensingComponent { get { return "正在檢查許可元件..."; } }
        public string NoUnassignedLicensesAvailable { get { return "没有未分配的許可用來連接設備"; } }
        public string HASPDevice { get { return "HASP装置"; } }
        /// <summary>
        /// {0} is the device-type name. MoreThanOneDeviceDetected and DeviceIsNoLongerAttached use
        /// the same one-argument shape.
        /// </summary>
        public string NoDevicesDetected { get { return "没侦测到{0}。"; } }
        public string MoreThanOneDeviceDetected { get { return "侦测到不止一个{0}，請確定只連接了一个。"; } }
        public string Connect { get { return "連接"; } }
        public string CheckingForNewLicenses { get { return "正在檢查新許可..."; } }
        public string ProcessingNewLicenses { get { return "正在處理新許可..."; } }
        public string ApplyingNewLicenses { get { return "正在應用新許可..."; } }
        public string UnableToUpdateDevice { get { return "Unable to update {0}."; } }
        public string DeviceIsNoLongerAttached { get { return "{0}不再連接"; } }
        public string ConnectingToHASPDevices { get { return "正在連接HASP装置..."; } }
        public string LanguageAndHelpFiles { get { return "語言和說明檔案"; } }
        public string BrimetoReceiver { get { return "Brimeto接收器"; } }
        /// <summary>
        /// Two slots sit side by side with no separator, so any space between the two values has to
        /// be inside the arguments themselves.
        /// </summary>
        public string DeviceModelIsNotSupported { get { return "不支援{0}{1}。"; } }
        public string FailedToInstallCabFile { get { return "安裝cab檔案失敗"; } }
        public string FailedToCopyFileToDevice { get { return "未能将檔案複製到設備"; } }
        public string NotEnoughSpaceToInstallOnDevice { get { return "沒有足夠空間在設備上安裝"; } }
        public string InstallingReceiverFirmware { get { return "安裝接收器韌體..."; } }
        public string ApplyingReceiverRadioConfiguration { get { return "套用接收器無線電配置..."; } }
        /// <summary>
        /// These two headings differ only in mode: one lists frequencies used for both transmitting
        /// and receiving, the other receive-only frequencies.
        /// </summary>
        public string TransmitFrequencies { get { return "發射和接收頻率"; } }
        public string ReceiveFrequencies { get { return "僅接收頻率"; } }
        public string UnableToApplyOptionKeyToReceiver { get { return "不能將選項密碼套用于接收器。"; } }
        public string UnableToUploadFirmwareToReceiver { get { return "無法將韌體上傳到接收器。"; } }
        public string UnableToApplyRadioConfigurationToReceiver { get { return "不能將無線電配置套用于接收器。"; } }
        /// <summary>
        /// {0} names the component. The question follows after a blank line, so this fits a yes/no
        /// confirmation.
        /// </summary>
        public string ForceReinstallOfUpToDateComponent { get { return "元件{0}已經更新或安裝了較新版本。\r\n\r\n您確定想要強制安裝該版本嗎?"; } }
        public string ChangingDeviceType { get { return "變更設備類型..."; } }
        public string ContactResellerToPurchaseAdditionalOptions { get { return "請聯絡您的授權經銷商為您的設備購買附加選項。"; } }
        public string UnableToGetValidLicenseFileForDevice { get { return "無法為設備獲得有效許可。"; } }
        /// <summary>
        /// {0} is the device-type name, and the text ends with an ellipsis after the quoted action.
        /// </summary>
        public string EnsureASingleDeviceIsConnectedAndSelectConnect { get { return "確定已連結單一支援的{0}，然後選擇連結..."; } }

        public string ConnectReceiver { get { return "連接接收儀"; } }
        public string ConnectingToReceiver { get { return "正在連接接收器..."; } }
        /// <summary>
        /// Has no slots and has three paragraphs, the last a yes/no question. The middle paragraph
        /// lists the preparations in one sentence.
        /// </summary>
        public string UpdateReceiverFirmwareWarningMessage { get { return "您即將更新接收器韌體。\r\n\r\n把接收器連結到外部電源，確保更新開始前，所有記錄的檔案都已下載並且任何自訂配置都已儲存。\r\n\r\n您要繼續嗎?"; } }
        /// <summary>
        /// Matches the next message apart from an extra paragraph giving a fixed 20-minute
        /// duration. That duration is literal text.
        /// </summary>
        public string UpdateSXSeriesFirmwareWarningMessage { get { return "您將要更新韌體。更新時請勿關閉或拔下儀器電源。\r\n\r\n此更新過程可能需要長達20分鐘。\r\n\r\n您是否要繼續？"; } }
        public string UpdateOrionSeriesFirmwareWarningMessage { get { return "您將要更新韌體。更新時請勿關閉或拔下儀器電源。\r\n\r\n您是否要繼續？"; } }
        public string FailedToDownloadDataFilesFromDevice { get { return "從設備下載資料檔案失敗。"; } }
        public string AboutToActivateWarrantiesWarning { get { return "您即將為此設備激活所有保證。\r\n\r\n您確定要繼續嗎?"; } }
        public string ProblemCheckingLicensesAndWarranties { get { return "檢查許可和保證有問題。請聯絡Brimeto支援。"; } }
        public string ProblemActivatingLicensesAndWarranties { get { return "激活許可和保證有問題。請在幾分鐘後再次重試，如果問題仍然存在請聯絡Brimeto支援。"; } }
        public string ActivatingLicensesAndWarranties { get { return "正在激活許可和保證……"; } }
        /// <summary>
        /// Each of these three texts ends with a colon, so it reads as a lead-in to whatever list
        /// is displayed after it.
        /// </summary>
        public string IMCurrentlySupportsFullUpdateOfFollowingReceiverTypes { get { return "Installation Manager目前支援以下類型接收儀的韌體、選項和無線電設定的更新:"; } }
        public string IMCurrentlySupportsFirmwareUpdateOfFollowingReceiverTypes { get { return "Installation Manager 目前支援在以下類型的接收器中更新接收器韌體:"; } }
        public string IMCurrentlySupportsQueryDeviceInfoOfFollowingReceiverTypes { get { return "Installation Manager 目前支援從如下接收機類型進行連結和讀設備訊息："; } }
        public string FailedToCopyAdditionalDataFilesForDevice { get { return "為設備複製附加資料檔失敗。"; } }
        public string CustomDataFoldersToUpload { get { return "待上傳的自訂資料檔案夾"; } }
        public string ToDownloadFirmwareForLaterUse { get { return "注意：要下載韌體供以後使用或安裝，經由接收器的網頁界面點擊右上角的下載按鈕。"; } }

        public string SoftkeyRelinquish { get { return "放棄"; } }
        public string LoginToListLicensesToRelinquish { get { return "登入以獲取放棄許可的清單"; } }
        public string SignInToCreateADemo { get { return "登入建立演示"; } }
        /// <summary>
        /// {0} is the name whose licences were given up. The next text takes an address as {0} in
        /// the same way.
        /// </summary>
        public string SoftwareLicensesHaveBeenRelinquished { get { return "{0} 的軟體許可已經被放棄并可以分配給另一個設備。"; } }
        public string RelinquishEmailWithDetailsSentTo { get { return "具有詳細信息的電子郵件將發送到 {0}。請轉發給您的經銷商所需的任何其他信息以便他們可以為您分配新設備的許可。"; } }
        /// <summary>
        /// {0} fills the point in time at which the agreement lapsed.
        /// </summary>
        public string SoftwareMaintenanceAggreementOnDeviceExpired { get { return "此設備上的軟體維護協議在 {0} 過期。"; } }
        public string DeviceMustHaveCurrentSoftwareWarrantyToRelinquishLicenses { get { return "該設備必須具有目前的軟體維護協議才能放棄許可。"; } }
        /// <summary>
        /// The three-month period is literal text, not a slot.
        /// </summary>
        public string LicensesCannotBeRelinquishedWithin3MonthsOfActivation { get { return "許可在啟動後3個月內不能在設備上放棄。"; } }
        public string ContactYourDistributerForAdditionalInformation { get { return "有關更多信息，請與經銷商連絡。"; } }
        public string SelectLicensesToRelinquish { get { return "選擇許可來放棄"; } }
        public string NoLicensesAreAbleToBeRelinquishedViaTIM { get { return "沒有許可經由 Installation Manager 能被放棄"; } }
        public string GettingListOfLicenses { get { return "獲取許可清單..."; } }
        /// <summary>
        /// This text and UninstallingPreviousVersionOfProduct each take the product name as {0},
        /// followed by an ellipsis.
        /// </summary>
        public string UninstallingProduct { get { return "正在卸載 {0}..."; } }
        public string RelinquishingLicenses { get { return "正在放棄許可..."; } }
        public string UninstallingPreviousVersionOfProduct { get { return "正在卸載 {0} 先前的版本..."; } }
        public string RelinquishLicenses { get { return "放棄許可"; } }
        public string UnableToRelinquishLicenses { get { return "無法放棄許可。請聯絡 Brimeto 支援。"; } }
        /// <summary>
        /// {0} is the backup location, shown inside quotation marks. The Generic variant below is
        /// the same message without the backup sentence and needs no argument.
        /// </summary>
        public string YouAreAboutToRelinquishLicensesForThisDeviceConfirmation { get { return "您即將放棄此設備的許可。您將無法在此設備上運行該軟體。Brimeto Data 資料夾中的任何數據都將備份到“{0}”，並可用於安裝到另一個設備。\r\n\r\n 您是否想繼續？"; } }
        public string GenericYouAreAboutToRelinquishLicensesForThisDeviceConfirmation { get { return "您即將放棄此設備的許可。您將無法在此設備上運行該軟體。\r\n\r\n 您是否想繼續？"; } }

        /// <summary>
        /// Takes one argument, the application name, inside a question.
        /// </summary>
        public string DoYouWantToExitApplication { get { return "您想要退出{0}嗎？"; } }

        #endregion

        #region Generic screen title headers

        /// <summary>
        /// These are short screen headings with no slots.
        /// </summary>
        public string DownloadUpdates { get { return "下載更新"; } }
        public string InstallUpdates { get { return "安裝更新"; } }
        public string TrySoftware { get { return "試用軟體"; } }
        public string AssignLicenses { get { return "分配許可"; } }
        public string DeviceInformation { get { return "設備資訊"; } }
        public string UpgradeOptions { get { return "升級選項"; } }

        #endregion

        #region COMPortSelection
        /// <summary>
        /// Title, instruction and list heading for choosing a serial port; none takes an argument.
        /// </summary>
        public string COMPortSelection { get { return "COM埠選擇"; } }
        public string SelectPCSerialPort { get { return "選擇連結到設備的電腦序列埠"; } }
        public string AvailableConnectionPorts { get { return "可用連結埠"; } }
        #endregion

        #region Device Update
        /// <summary>
        /// Labels for rows of device-property and warranty information, all without slots.
        /// </summary>
        public string WarrantyDetails { get { return "保證內容"; } }
        public string FirmwareMaintenanceExpiry { get { return "韌體維護到期"; } }
        public string HardwareWarrantyExpiry { get { return "硬體保證到期"; } }
        public string NotActivated { get { return "未激活"; } }
        public string DeviceProperties { get { return "設備屬性"; } }
        public string ReceiverType { get { return "接收器類型"; } }
        public string Model { get { return "機型"; } }
        public string FirmwareVersion { get { return "韌體版本"; } }
        public string DowngradeLimit { get { return "降級限制"; } }
        public string HardwareVersion { get { return "硬體版本"; } }
        public string MonitorVersion { get { return "監測版本"; } }
        public string PCBSerialNumber { get { return "PCB序號"; } }
        public string IMEISerialNumber { get { return "IMEI序號"; } }
        public string BluetoothModel { get { return "藍芽型號"; } }
        public string BluetoothHardwareFirmwareRevision { get { return "藍芽硬體/韌體修訂本"; } }
        public string RadioConfigurationTitle { get { return "無線電設定"; } }
        public string RadioClass { get { return "分類"; } }
        public string CountryCode { get { return "國碼"; } }
        public string ChannelSpacing { get { return "頻道間隔"; } }
        public string Frequency { get { return "頻率"; } }
        public string ShowAll { get { return "顯示所有"; } }
        public string GettingListOfUpgradeOptions { get { return "取得升級選項清單..."; } }
        public string GettingListOfUnassignedLicenses { get { return "取得未分配許可清單..."; } }
        public string NotApplicableAbbrev { get { return "N/A"; } }
        public string MaxRadioTransmitPower { get { return "無線電最大發射功率"; } }
        //start of Device related error and success message
        public string OperationSuccess { get { return "操作成功完成。"; } }
        public string OperationAborted { get { return "放棄操作"; } }
        /// <summary>
        /// Failure texts from here to the end of the list are complete sentences without slots, so
        /// they can be shown exactly as returned.
        /// </summary>
        public string ConnectingToDeviceFailed { get { return "未能連結到設備上。"; } }
        public string TheConnectedDeviceIsNotSupported { get { return "不支援連結的設備。"; } }
        public string HWAndFWMismatch { get { return "選擇的韌體不適合連接的接收器硬體。"; } }
        public string FirmwareDowngradeLimit { get { return "因為降級限制，所以韌體不能上傳到接收器。"; } }
        public string FirmwareWarrantyExpired { get { return "因為保證已經逾期，所以韌體不能上傳到接收器。"; } }
        public string OpenFWFileFailed { get { return "打不開指定的韌體。"; } }
        public string FirmwareAlreadyInstalled { get { return "因為已經安裝了此韌體，所以不能將他上傳到接收器。"; } }
        public string FirmwareInvalidOrCorrupted { get { return "韌體檔案無效或損壞。"; } }
        public string ReceiverCommunicationError { get { return "遇到與接收器通訊的錯誤。"; } }
        public string ReceiverMissingSerialNumber { get { return "連結的接收器沒有序號。"; } }
        public string ReceiverIsInMonitorMode { get { return "接收器是在監視模式。"; } }
        public string ReceiverRejectedOptionKey { get { return "接收器拒絕選項鍵。"; } }
        public string CannotOpenRadioConfigurationFile { get { return "打不開無線電配置檔案。"; } }
        public string RadioConfigurationInsideReceiverIsCorrupted { get { return "接收器內部的無線電配置已損壞。"; } }
        public string InvalidRadioConfigFile { get { return "無線電配置檔案無效或損壞。"; } }
        public string InvalidChannelSpacing { get { return "在配置檔案中指定的頻道間隔無效。"; } }
        public string InvalidCountryCode { get { return "配置檔中指定的國碼無效。"; } }
        public string UHFTransmitDisabled { get { return "沒打開無線電UHF傳送選項。"; } }
        public string WrongRadioType { get { return "由於無線電類型錯誤，不能配置無線電。"; } }
        public string BandLimitViolation { get { return "在無線電配置檔案中指定的頻段限值錯誤。"; } }
        public string ChannelSpacingViolation { get { return "在配置檔案中指定的頻道間隔錯誤。"; } }
        public string WrongFrequencyInConfigFile { get { return "在配置檔案中指定了錯誤的頻率。"; } }
        public string SerialNumbersMismatch { get { return "在配置檔中指定的序號與已連結設備不相配。"; } }
        public string NoReceiverRadioInstalled { get { return "沒有為已連結的設備偵測到無線電數據機。"; } }
        public string EnsureRadioIsTurnedOn { get { return "確定無線電已開啟。"; } }
        public string FailedToResetReceiverRadioFrequencyTable { get { return "為連結的設備重設頻率表失敗。"; } }
        public string FailedToSetReceiverFrequency { get { return "未能在已連結的設備上設定無線電頻率。"; } }
        public string FailedToSetReceiverCountryCode { get { return "為連結的設備設定國碼失敗。"; } }
        public string FailedToSetRadioFrequencyBandLimit { get { return "未能将最小或最大的無線電頻率設定到已連結的設備。"; } }
        public string FailedToSetRadioChannelSpacing { get { return "未能将無線電頻道間隔設定到已連結的設備。"; } }
        public string FailedToSetRadioNetworkId { get { return "未能将網路ID設定到已連結的設備。"; } }
        public string WrongReceiverTypeInOptionKey { get { return "在選項密碼中編碼的接收器類型與已連結設備的類型不相配。"; } }
        public string WrongOptionKey { get { return "選項密碼錯誤或已損壞。"; } }
        public string OpenSerialPortFailed { get { return "不能開啟通訊埠。"; } }
        public string FailedToOpenRadioConnection { get { return "不能與接收器的无线电模組進行通訊。"; } }
        public string FailedToReadRadioConfiguration { get { return "不能撷取接收器的无线电設置。"; } }
        public string FailedToTurnOffTheRadio { get { return "關閉無線電失敗。"; } }
        public string FailedToTurnOnTheRadio { get { return "無法開啟無線電"; } }
        public string RadioFirmwareAutoSynchronizationFailed { get { return "無線電韌體自動同步失敗"; } }
        public string RadioFirmwareOutOfSynchronizationWithGNSSFirmware { get { return "無線電韌體與GNSS韌體不同步。"; } }
        /// <summary>
        /// The five-minute wait is literal text inside the sentence.
        /// </summary>
        public string RebootReceiverAndLeavePowerOnForFiveMinutes { get { return "請重新啟動接收器並讓電源開啟5分鐘後再使用無線電。您可能需要再次運行Installation Manager才能確保更新的無線電設定都套用到接收器上。"; } }
        public string FailedToRetrieveRadioPowerLevel { get { return "無法從無線電模組中取回功率等級。"; } }
        public string FailedToSetRadioPowerLevel { get { return "無法對無線電模組設定功率等級。"; } }
        /// <summary>
        /// Progress texts end with an ellipsis, while texts that end with a full stop report a
        /// finished step.
        /// </summary>
        public string EstablishingCommunicationWithReceiver { get { return "正在與連結的GNSS設備建立通訊..."; } }
        public string RetrievingReceiverSystemInformation { get { return "正在擷取接收器系統資訊..."; } }
        public string ValidatingReceiverFirmware { get { return "正在驗證接收器韌體..."; } }
        public string UploadingFirmwareToReceiver { get { return "正在把韌體上傳到接收器..."; } }
        public string SwappingFirmwareInFlash { get { return "交換快閃記憶體韌體..."; } }
        public string RebootingReceiver { get { return "重啟接收器..."; } }
        public string ErasingFlashMemory { get { return "清除快閃記憶體..."; } }
        public string FirmwareUploadCompleted { get { return "韌體上傳完成。重新啟動接收器..."; } }
        public string UpdatingReceiverOptions { get { return "正在更新接收器選項..."; } }
        public string UpdatingReceiverWarranty { get { return "正在更新接收器保證..."; } }
        public string UpdatingRadioConfiguration { get { return "正在更新無線電配置..."; } }
        public string UpdatingRadioConfigCompleted { get { return "無線電配置更新完成。"; } }
        public string UpdatingOptionCompleted { get { return "接收器選項更新完成。"; } }
        public string RetrievingSysInfoCompleted { get { return "擷取接收器系統資訊完成。"; } }
        public string UploadingFirmware { get { return "正在上傳韌體..."; } }
        /// <summary>
        /// These variants repeat the UploadingFirmware wording followed by a dash, so each phase
        /// reads as a sub-step of the same upload.
        /// </summary>
        public string UploadingFirmwareCopyingData { get { return "正在上傳韌體 - 複製資料..."; } }
        public string UploadingFirmwareErasingData { get { return "正在上傳韌體 - 清除資料..."; } }
        public string UploadingFirmwareFormattingData { get { return "正在上傳韌體 - 格式化資料..."; } }
        public string UploadingFirmwareFailed { get { return "正在上傳韌體 - 韌體上傳失敗。"; } }
        public string SwitchingBaudRate { get { return "切換傳輸速率..."; } }
        public string RetrievingRadioConfiguration { get { return "擷取無線電配置資訊..."; } }
        public string RetrievingRadioConfigurationCompleted { get { return "無線電配置資料已撷取。"; } }
        public string RadioFirmwareAutoSynchronizationInProgress { get { return "無線電韌體自動同步在進行..."; } }
        public string RadioFirmwareAutoSynchronizationCompleted { get { return "無線電韌體自動同步完成"; } }
        //end of Device related error and success message
        #endregion

        #region Operating System is out of date
        public string PleaseUpdateOS { get { return "請移到Brimeto網頁，下載OS更新。"; } }
        public string MicrosoftDepricateSHA1InFavorOfSHA2 { get { return "Microsoft 已經宣布一個  Certificate Authorities (CA) 的政策，反對在 SSL 和代碼簽名證書使用 SHA1 算法，但支持 SHA2。"; } }
        /// <summary>
        /// {0} names the operating system, and the sentence continues about the devices affected.
        /// </summary>
        public string UnfortunatelyDeviceOnlySupportsSHA1 { get { return "不幸地，操作系統 {0} 僅支援 SHA-1 安全算法。這意味著我們無法為這些設備提供一個安全的方法來與我們的服務器交流。"; } }
        /// <summary>
        /// {0} is the operating-system name, and the cut-off point is literal text.
        /// </summary>
        public string BrimetoTakesSecurityOfCommunicationsSeriously { get { return "Brimeto 非常重視您的通訊和數據安全性。2016年7月7日後，我們不再在 {0} 支援 AccessSync 或 Equipment Manager。這些變化也意味著，經由安全連接的頁面傳送將無法在 Internet Explorer 中顯示。"; } }
        public string WarningSSLSecurityCertificatesWillExpire { get { return "警告：SSL 安全證書將在2016年7月7日到期"; } }
        /// <summary>
        /// Takes two arguments in order: the device name, then the installed version.
        /// </summary>
        public string YourDeviceCurrentlyHasOperatingSystemVersionInstalled { get { return "您的 {0} 目前已安裝操作系統版本 {1} 。"; } }
        /// <summary>
        /// Takes two arguments in order: the device name, then the minimum recommended version.
        /// </summary>
        public string WeRecommendYouUpdateYouDeviceOperatingSystem { get { return "我們建議您升級您的 {0} 操作系統到版本 {1} 或更高版本。"; } }
        /// <summary>
        /// {0} is the version that adds SHA-2 support, the only slot.
        /// </summary>
        public string VersionAddsSupportForSHA2 { get { return "版本 {0} 增加對 SSL 證書簽名的支援，使用 SHA-2 / SHA-256 算法。"; } }
        public string IndustryOlderVersionSHA1Insecure { get { return "企業的舊版本 (SHA-1) 已知是不安全的，與支援 Geospatial 設備的連接在2016年7月7日到期。"; } }
        public string ApplicationsWillStopWorking { get { return "應用程序如 AccessSync 和 Equipment Manager，通過 Internet Explorer 存取安全網站，如果沒有更新操作系統將停止工作。"; } }
        public string ToAvoidIssuesUpdateASAP { get { return "為了避免您的設備連接問題，建議依實際情況盡快申請此更新。"; } }
        /// <summary>
        /// The quoted label matches the text MoreInformation returns.
        /// </summary>
        public string ClickMoreInformationForInstructionsOnInstallNewerOS { get { return "點擊 “更多資訊” 來獲得關於如何安裝操作系統的新版本說明。"; } }
        public string IAgree { get { return "同意"; } }
        #endregion

        #region Misc
        /// <summary>
        /// {0} is the product name; the word-size limit is literal text.
        /// </summary>
        public string ThisVersionIsNotSupportedOn32BitWindows { get { return "32位元Windows操作系統不支援此版本的{0}。"; } }

        // Zeus warranty dates
        public string TechnicalAssuranceExpiry { get { return "技術保證期滿"; } }
        /// <summary>
        /// Like the date label above it, this is a plain label with no slot.
        /// </summary>
        public string AccidentalDamageExpiry { get { return "意外損壞期滿"; } }
        public string UnableToSetHardwareWarrantyDate { get { return "無法設定硬件保修日期"; } }
        public string UnableToSetNextServiceDate { get { return "無法設定下一個服務日期"; } }
        
        public string UnableToUpdateFirmware { get { return "無法更新固件"; } }
        public string BatteryStatusOk { get { return "電池狀態正常"; } }
        public string BatteryLevel { get { return "電池電量"; } }        
        public string NextServiceDate { get { return "下次服務日期"; } }
        /// <summary>
        /// No slot. The advice to replace the battery follows in the same paragraph.
        /// </summary>
        public string BatteryLevelTooLowToInstallFirmware { get { return "電池電量太低，無法安裝固件。請更換電池，然後再試一次。"; } }
        /// <summary>
        /// Two paragraphs with no slots, the second a yes/no question.
        /// </summary>
        public string ConfiguringThisReceiverRequiresTwoIterations { get { return "配置此接收機需要兩次重複。固件升級後，將需要再次選擇安裝。\r\n\r\n您想繼續嗎？"; } }


        public string UnsupportedInstrument { get { return "不支援的儀器"; } }
        public string NoInstrumentDetected { get { return "未檢測到儀器"; } }

        /// <summary>
        /// Option-key failure and busy-state texts for instruments, none taking an argument.
        /// </summary>
        public string UnableToApplyOptionKeyToSXSeriesInstrument { get { return "無法應用選項金鑰於SX系列儀器。"; } }
        public string ErrorCheckingOptions { get { return "錯誤檢查選項"; } }
        public string CancelIsNotPermittedAtThisTime { get { return "目前不允許取消"; } }
        public string TheInstrumentIsCurrentlyBusy { get { return "儀器目前正忙"; } }
        public string BrimetoScanningTotalStation { get { return "Brimeto掃描全站儀"; } }
        public string TotalStation { get { return " 光波測距經緯儀"; } }
        #endregion

        #region Connect Device
        public string ConnectDevice { get { return "連接設備"; } }
        public string IMCurrentlySupportsFullUpdateOfFollowingDevices { get { return "Installation Manager目前支援在以下設備上更新固件和選項："; } }
        public string IMCurrentlySupportsFirmwareUpdateOfFollowingDevices { get { return "Installation Manager目前支援在以下設備上更新固件："; } }
        /// <summary>
        /// No slot. It refers to a download button by position rather than by a caption from this
        /// class.
        /// </summary>
        public string ToDownloadDeviceFirmwareForLaterUse { get { return "注意：要下載固件供以後使用，請單擊右上角的下載按鈕。"; } }
        public string ConnectingToSXSeriesInstrument { get { return "正在連接到SX系列儀器..."; } }
        public string InstrumentName { get { return "儀器名稱"; } }
        public string UpdatingNextSeriveDate { get { return "正在更新下一個服務日期..."; } }
        public string UpdatingHardwareWarrantyDate { get { return "正在更新硬件保修日期..."; } }
        public string UpdatingSXSeriesInstrumentOptions { get { return "正在更新SX系列儀器選項..."; } }
        #endregion

        #region Connect Instrument Page
        /// <summary>
        /// Status text shown while an instrument is searched for, paired with the connected text
        /// below.
        /// </summary>
        public string SearchingForInstrument { get { return "正在搜索樂器..."; } }
        public string ConnectedToInstrument { get { return "已連接到儀器"; } }
        #endregion

        #region Updating Device Page
        /// <summary>
        /// Progress-state words for the update page, with no slots.
        /// </summary>
        public string Started { get { return "開始"; } }
        public string Canceling { get { return "取消中..."; } }
        public string UpdatingFirmware { get { return "正在更新固件..."; } }
        #endregion

        #region Feature
        /// <summary>
        /// Feature labels with no slots.
        /// </summary>
        public string InternalRadio { get { return "內部無線電"; } }
        public string NetworkID { get { return "網路辨識碼"; } }
        public string OpticalAndScanning { get { return "光學與掃描"; } }
        #endregion

        #region Download And Assign Licenses
        public string CheckingForUpdatedDeviceDrivers { get { return "正在檢查更新的設備驅動程序..."; } }
        #endregion

        #region Release Notes
        public string MadeInChina { get { return "中國製造"; } }
        #endregion

        #region License Agreement
        /// <summary>
        /// Licence-agreement screen texts, with no slots.
        /// </summary>
        public string LicenseAgreement { get { return "許可協議"; } }
        public string PleaseReviewLicenseTermsBeforeInstalling { get { return "請在安裝前檢查許可條款"; } }
        public string IAcceptTermsOfLicenseAgreement { get { return "我接受許可協議的條款"; } }
        #endregion

        #region Certificates
        /// <summary>
        /// Besides certificate texts, this region also holds instrument connection, option,
        /// accuracy and uninstall labels.
        /// </summary>
        public string Certificates { get { return "證書"; } }
        public string InstallingFirmware { get { return "正在安裝韌體..."; } }
        public string UnableToApplyOptionKeyToInstrument { get { return "無法應用選項金鑰於儀器。"; } }
        public string UnableToSetVariableOnInstrument { get { return "無法在儀器上設置變量"; } }
        public string InstrumentCommunicationsDriverNotInstalled { get { return "未安裝儀器通訊驅動程序"; } }
        public string Disconnecting { get { return "正在中斷連接"; } }
        public string InstallingOptions { get { return "正在安裝選項..."; } }
        public string CheckingOptions { get { return "正在檢查選項..."; } }
        public string SelectFolderToDownloadCertificateFilesTo { get { return "選擇要將證書下載到的資料夾"; } }
        public string ProblemSettingInstallDate { get { return "設置安裝日期時出現問題。"; } }
        public string ConnectingToInstrument { get { return "正在連接儀器..."; } }
        public string ConfigurationState { get { return "配置狀態"; } }
        public string HorizontalAngularAccuracy { get { return "水平角度精度"; } }
        public string VerticalAngularAccuracy { get { return "垂直角度精度"; } }
        /// <summary>
        /// {0} is the serial number, the only slot.
        /// </summary>
        public string UnableToGenerateCertificateNoConfigurationApplied { get { return "無法為序列號{0}生成證書，因為尚未對設備應用任何配置。"; } }
        /// <summary>
        /// {0} is the serial number in the first paragraph. A blank line separates it from the
        /// yes/no question.
        /// </summary>
        public string SerialNumberIsLicensedForADifferentConfiguration { get { return "序列號{0}的許可配置與已應用於設備的配置不同。\r\n\r\n是否繼續並為已應用於儀器的配置生成證書？"; } }
        public string CheckingForConfigurationCertificate { get { return "正在檢查配置證書..."; } }
        public string CheckingForServiceCertificate { get { return "正在檢查服務證書..."; } }
        /// <summary>
        /// This text and the next two each take the serial number as their only argument.
        /// </summary>
        public string ErrorDownloadingConfigurationCertificate { get { return "下載序列號{0}的配置證書時錯誤"; } }
        public string ErrorDownloadingServiceCertificate { get { return "下載序列號{0}的服務證書時錯誤"; } }
        public string NoCertificatesAreAvailableForSerialNumber { get { return "沒有可用於序列號{0}的證書"; } }
        public string Configured { get { return "已配置"; } }
        public string NotConfigured { get { return "未配置"; } }
        /// <summary>
        /// This text is the label quoted in DowngradeInstructionsWithAutomaticUninstall and
        /// ThereIsAlreadyADemoVersionInstalled, so rewording it needs the same change there.
        /// </summary>
        public string SoftkeyUninstall { get { return "卸載"; } }
        #endregion

        #region >= 4.32

        /// <summary>
        /// {0} is the minimum firmware version, placed before the final full stop.
        /// </summary>
        public string FirmwareTooOldToSupportSubscriptionLicenses { get { return "韌體太舊，無法支援訂閱許可。所需的最低韌體版本為{0}。"; } }
        /// <summary>
        /// Built by joining three literals. The first ends with \r\n and the second is a lone \r\n,
        /// which together leave a blank line between the two sentences.
        /// </summary>
        public string ANewerFirmwareVersionIsRequiredToBeInstalled { get { return
"A newer firmware version is required to be installed.\r\n" + 
"\r\n" +
"Please select and install a later version."; } }

        #endregion

    }
}
