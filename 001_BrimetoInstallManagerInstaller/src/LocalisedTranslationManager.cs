/*
 * Supplies the Greek text for an installer's user interface through one class of read-only string
 * properties. Each getter returns a fixed literal, so there is no state, no setup and no required
 * call order, and any instance gives the same text as any other. Some strings carry
 * composite-format placeholders such as {0} and {1} for String.Format. Others carry the literal
 * token $(ProductFullName), which String.Format passes through unchanged, and the rest are shown
 * as they are. Several messages quote the exact text of other properties in this class, so those
 * pairs must be edited together.
 */
namespace Brimeto.InstallManager.Installer
{
	/// <summary>
	/// The class has no fields and no declared constructor, so only the default parameterless
	/// constructor exists. Every member is a get-only instance property returning the same string
	/// literal on each call. When a string with indexed placeholders goes through String.Format,
	/// the caller must pass at least one argument more than the highest index, or FormatException
	/// is raised; extra arguments are ignored. No string here escapes braces as {{ or }}, so every
	/// brace pair that appears is read as a placeholder.
	/// </summary>
	public class LocalisedTranslationManager
	{
		/// <summary>
		/// Yes and No are plain words with no placeholders. They can be shown directly or passed as
		/// arguments into the format strings further down, such as the two-label restart message.
		/// </summary>
		public string Yes 
		{ 
			get { return "Ναι"; }
		}
		public string No 
		{ 
			get { return "Όχι"; }
		}
		/// <summary>
		/// The softkey texts in this class (Cancel, Close, Finish, Ok, and further down Help,
		/// SignIn, Relinquish and Uninstall) hold no placeholders and need no formatting. The Ok
		/// text is the Latin "OK" rather than a Greek word.
		/// </summary>
		public string SoftkeyCancel 
		{ 
			get { return "Άκυρο"; }
		}
		public string SoftkeyClose 
		{ 
			get { return "Κλείσμ"; }
		}
		public string SoftkeyFinish 
		{ 
			get { return "Τέλος"; }
		}
		public string SoftkeyOk 
		{ 
			get { return "OK"; }
		}
		public string Error 
		{ 
			get { return "Σφάλμα"; }
		}
		public string UnknownError 
		{ 
			get { return "Άγνωστο σφάλμα"; }
		}
		public string Offline 
		{ 
			get { return "Εκτός σύνδεσης"; }
		}
		/// <summary>
		/// TranslatedLanguage and TranslatedLanguageEnglishName return identical text, so code that
		/// shows either one for this culture gets the same word.
		/// </summary>
		public string TranslatedLanguage 
		{ 
			get { return "Greek"; }
		}
		public string TranslatedLanguageEnglishName 
		{ 
			get { return "Greek"; }
		}
		/// <summary>
		/// Returns the two-letter ISO 639-1 code for Greek with no region part. new
		/// CultureInfo("el") accepts it and yields the neutral Greek culture, whose parent is the
		/// invariant culture.
		/// </summary>
		public string TranslatedCulture 
		{ 
			get { return "el"; }
		}
		/// <summary>
		/// {0} is used twice: once as the subject of the first sentence and once inside the quoted
		/// log file name. {1} sits with no spaces around it between the two sentences. For example,
		/// String.Format(text, "Setup", " ") names "Setup.log" inside plain double quotes, which
		/// come from the escaped \" pairs. Both arguments are required; passing one raises
		/// FormatException.
		/// </summary>
		public string AppHasEncounteredAnError 
		{ 
			get { return "{0} αντιμετώπισε σφάλμα.{1}Στείλτε με e-mail το αρχείο \"{0}.log\" στον πωλητή της Brimeto με μια περιγραφή της εξέλιξης που οδήγησε σε αυτό το σφάλμα."; }
		}
		/// <summary>
		/// A fixed lead-in sentence ending in a full stop. The names of the applications to be
		/// removed are not part of this string.
		/// </summary>
		public string ApplicationsWillBeUninstalled 
		{ 
			get { return "Οι παρακάτω εφαρμογές θα απεγκατασταθούν πριν συνεχιστεί η εγκατάσταση του λογισμικού."; }
		}
		/// <summary>
		/// The percent sign follows the closing brace and is plain text, because no format
		/// specifier is given inside the braces. String.Format(text, 85) gives "Μπαταρία 85%".
		/// </summary>
		public string BatteryPercent 
		{ 
			get { return "Μπαταρία {0}%"; }
		}
		public string Browse 
		{ 
			get { return "Περιήγηση..."; }
		}
		public string Completed 
		{ 
			get { return "Ολοκληρώθηκε."; }
		}
		public string ComputerRestartRequired 
		{ 
			get { return "Απαιτείται επανεκκίνηση του υπολογιστή"; }
		}
		public string ConnectedToNonSupportedDevice 
		{ 
			get { return "Συνδέθηκε με συσκευή που δεν υποστηρίζεται."; }
		}
		/// <summary>
		/// The progress texts here, and the many similar ones further down, end in "..." while
		/// their step is running. The matching finished texts, such as Completed and
		/// DownloadComplete, end in a full stop instead.
		/// </summary>
		public string ConvertingFiles 
		{ 
			get { return "Μετατροπή αρχείων..."; }
		}
		public string CopyingDataFilesFromDevice 
		{ 
			get { return "Αντιγραφή αρχείων δεδομένων από συσκευή..."; }
		}
		public string CopyingDataFilesToDevice 
		{ 
			get { return "Αντιγραφή αρχείων δεδομένων σε συσκευή..."; }
		}
		public string CopyingToDevice 
		{ 
			get { return "Αντιγραφή σε συσκευή..."; }
		}
		public string CreateCustomDataFolder 
		{ 
			get { return "Δημιουργία φακέλου προσαρμοσμένων δεδομένων"; }
		}
		public string CreateFolder 
		{ 
			get { return "Δημιουργία φακέλου"; }
		}
		/// <summary>
		/// The message has two paragraphs split by \r\n\r\n. Its second paragraph quotes, in
		/// escaped double quotes, the exact text of CustomDataFoldersToUpload and of InstallUpdates
		/// further down in this class. If either of those labels is reworded, this text has to
		/// change with it, or the instructions will name an option and a tab the user cannot find.
		/// </summary>
		public string CustomDataFolderInformation 
		{ 
			get { return "Δημιουργήστε ένα φάκελο για να περιέχει τα προσαρμοσμένα αρχεία δεδομένων για μεταφορά στο χειριστήριο ως μέρος μιας εγκατάστασης λογισμικού, αναβάθμισης, ή όταν απαιτείται.\r\n\r\nΔιαχειριστείτε αν θα μεταφέρονται τα αρχεία και από ποιούς φακέλους, χρησιμοποιώντας την επιλογή \"Φάκελοι προσαρμοσμένων δεδομένων για μεταφόρτωση\" στην καρτέλα \"Εγκατάσταση ενημερώσεων\"."; }
		}
		public string DeletingDataFilesOnDevice 
		{ 
			get { return "Διαγραφή αρχείων δεδομένων στη συσκευή..."; }
		}
		/// <summary>
		/// {0} appears twice and {1} once: the first sentence says version {1} of {0} can't be
		/// installed, and the second says a newer {0} is already present. For example,
		/// String.Format(text, "App", "2.0") fills all three places. The quoted 'Περισσότερες
		/// πληροφορίες' is the same text as MoreInformation, so the two must stay identical for the
		/// instruction to match the button.
		/// </summary>
		public string DowngradeInstructions 
		{ 
			get { return "Η εφαρμογή {0} έκδοση {1} δεν μπορεί να εγκατασταθεί.\r\n\r\nΥπάρχει ήδη εγκατεστημένη νεότερη έκδοση της εφαρμογής {0} και πρέπει να απεγκατασταθεί για να συνεχίσετε.\r\n\r\nΚάντε κλικ 'Περισσότερες πληροφορίες' για οδηγίες εγκατάστασης προηγούμενης έκδοσης του λογισμικού."; }
		}
		/// <summary>
		/// Needs one argument. {0} fills the application name, and the sentence also tells the user
		/// to remove any language files along with it.
		/// </summary>
		public string ANewerVersionIsAlreadyInstalled 
		{ 
			get { return "Μια νεότερη έκδοση της εφαρμογής {0} είναι ήδη εγκατεστημένη και πρέπει να απεγκατασταθεί, μαζί με οποιαδήποτε αρχεία γλώσσας, πριν μπορέσετε να συνεχίσετε."; }
		}
		public string Domain 
		{ 
			get { return "Δικτυακός τόπος"; }
		}
		public string DoNotShowDialogAgain 
		{ 
			get { return "Να μην εμφανιστεί πάλι αυτό το παράθυρο διαλόγου."; }
		}
		public string Download 
		{ 
			get { return "Λήψη"; }
		}
		public string DownloadComplete 
		{ 
			get { return "Η λήψη ολοκληρώθηκε."; }
		}
		public string DownloadingInProgress 
		{ 
			get { return "Λήψη..."; }
		}
		public string DownloadingJobConverters 
		{ 
			get { return "Λήψη προγραμμάτων μετατροπής της εργασίας..."; }
		}
		/// <summary>
		/// A plain question with no placeholder, so it can be shown without going through
		/// String.Format.
		/// </summary>
		public string DoYouWantToContinue 
		{ 
			get { return "Επιθυμείς να συνεχίσεις?"; }
		}
		/// <summary>
		/// $(ProductFullName) is not a composite-format item. String.Format leaves it exactly as
		/// written, so the product name only appears if that exact token text is replaced by a
		/// plain string substitution.
		/// </summary>
		public string EnsuringTAIMUpToDate 
		{ 
			get { return "Ελέγχεται αν η εφαρμογή $(ProductFullName) είναι ενημερωμένη."; }
		}
		/// <summary>
		/// {0} follows a colon and a space, so String.Format(text, "1.2") gives "Υπάρχουσα έκδοση:
		/// 1.2". ToInstall1 further down has the same shape and takes one argument in the same way.
		/// </summary>
		public string ExistingVersion1 
		{ 
			get { return "Υπάρχουσα έκδοση: {0}"; }
		}
		public string FailedToContactUpdatesServer 
		{ 
			get { return "Επικοινωνία με διακομιστή ενημερώσεων απέτυχε."; }
		}
		public string FailedToCopyLicenseToDevice 
		{ 
			get { return "Αντιγραφή άδειας στη συσκευή σας απέτυχε."; }
		}
		/// <summary>
		/// {0} names the place the copy was aimed at and is followed directly by a full stop. Two
		/// spaces then lead into a second sentence asking the user to check their settings. One
		/// argument is required.
		/// </summary>
		public string FailedToCopyBrimetoDataFilesCheckYourSettings 
		{ 
			get { return "Απέτυχε η αντιγραφή των αρχείων Brimeto Data στο {0}.  Ελέγξτε τις ρυθμίσεις σας."; }
		}
		public string GettingLicenseFile 
		{ 
			get { return "Λήψη αρχείου αδείας για τη συσκευή σας..."; }
		}
		public string GettingListOfAvailableProducts 
		{ 
			get { return "Λήψη λίστας διαθέσιμων προϊόντων..."; }
		}
		public string GettingListOfAvailableVersions 
		{ 
			get { return "Λήψη λίστας διαθέσιμων εκδόσεων..."; }
		}
		public string GettingListOfUpdates 
		{ 
			get { return "Λήψη λίστας ενημερώσεων..."; }
		}
		public string GettingServerInformation 
		{ 
			get { return "Λήψη στοιχείων διακομιστή..."; }
		}
		public string InstallationAborted 
		{ 
			get { return "Εγκατάσταση εγκαταλήφθηκε."; }
		}
		public string InstallationComplete 
		{ 
			get { return "Εγκατάσταση ολοκληρώθηκε."; }
		}
		public string Installing 
		{ 
			get { return "Εγκατάσταση..."; }
		}
		/// <summary>
		/// The $(ProductFullName) token is followed straight by "..." with no space, so whatever
		/// text replaces the token runs directly into the ellipsis.
		/// </summary>
		public string InstallingProduct 
		{ 
			get { return "Εγκατάσταση $(ProductFullName)..."; }
		}
		/// <summary>
		/// InvalidSoftwareConfiguration and NoSoftwareConfiguration further down differ only in
		/// saying the server returned an invalid file or no file. Neither takes an argument.
		/// </summary>
		public string InvalidSoftwareConfiguration 
		{ 
			get { return "Ο διακομιστής έβγαλε μη έγκυρο αρχείο διαμόρφωσης λογισμικού για τη συσκευή σας. Παρακαλούμε επικοινωνήστε με την υποστήριξη της Brimeto."; }
		}
		/// <summary>
		/// A single fixed sentence explaining that the install can go on without a license, but
		/// that the software won't work properly until a valid one is loaded. There are no
		/// placeholders.
		/// </summary>
		public string LicenseNotFoundContinueQuestion 
		{ 
			get { return "Δεν βρέθηκε άδεια για αυτή τη συσκευή. Αν επιλέξετε να συνεχίσετε, θα μπορέσετε εγκαταστήσετε λογισμικό στη συσκευή αλλά δεν θα λειτουργεί σωστά μέχρι να φορτωθεί έγκυρη άδεια στη συσκευή."; }
		}
		public string LicenseUnavailable 
		{ 
			get { return "Δεν υπάρχει διαθέσιμη άδεια"; }
		}
		public string LogFile 
		{ 
			get { return "Αρχείο καταγραφής"; }
		}
		public string MoreInformation 
		{ 
			get { return "Περισσότερες πληροφορίες"; }
		}
		public string NoSoftwareConfiguration 
		{ 
			get { return "Ο διακομιστής δεν έβγαλε αρχείο διαμόρφωσης λογισμικού για τη συσκευή σας. Παρακαλούμε επικοινωνήστε με την υποστήριξη της Brimeto."; }
		}
		public string NotConnected 
		{ 
			get { return "Δεν συνδέθηκε"; }
		}
		public string NotInstalled 
		{ 
			get { return "Δεν έχει εγκατασταθεί."; }
		}
		public string NoUpdatesAvailable 
		{ 
			get { return "Δεν υπάρχει διαθέσιμη καμία ενημέρωση αυτή τη στιγμή."; }
		}
		/// <summary>
		/// Begins with a lower-case word and has no placeholder, so it reads as the continuation of
		/// a sentence begun elsewhere. Unlike NoUpdatesAvailable just above, it is not a complete
		/// sentence on its own.
		/// </summary>
		public string NoUpdatesAvailableYourDevice 
		{ 
			get { return "δεν υπάρχουν διαθέσιμες ενημερώσεις. Η συσκευή σας είναι ενημερωμένη."; }
		}
		public string Online 
		{ 
			get { return "Σε σύνδεση"; }
		}
		public string Open 
		{ 
			get { return "Ανοικτό..."; }
		}
		public string OverwriteExistingFiles 
		{ 
			get { return "Αντικατάσταση υπαρκτών αρχείων"; }
		}
		public string Password 
		{ 
			get { return "Password"; }
		}
		public string Product 
		{ 
			get { return "Προϊόν"; }
		}
		public string ProxyServerRequiresAuthentication 
		{ 
			get { return "Ο διακομιστής proxy απαιτεί ταυτοποίηση"; }
		}
		/// <summary>
		/// Each of the three Ready-to texts here holds two lines split by \r\n. The first line
		/// names the product through the $(ProductFullName) token, and the second ends in a colon
		/// that introduces the list to choose from.
		/// </summary>
		public string ReadyToDownloadFirmware 
		{ 
			get { return "Έτοιμοι για λήψη του firmware $(ProductFullName).\r\nΕπιλέξτε το firmware για λήψη:"; }
		}
		public string ReadyToInstallSoftware 
		{ 
			get { return "Έτοιμοι για εγκατάσταση του λογισμικού $(ProductFullName).\r\nΕπιλέξτε τις εφαρμογές που θα εγκαταστήσετε:"; }
		}
		public string ReadyToInstallFirmware 
		{ 
			get { return "Έτοιμοι για εγκατάσταση του firmware $(ProductFullName).\r\nΕπιλέξτε το firmware που θα εγκαταστήσετε:"; }
		}
		/// <summary>
		/// This text writes the token with braces, ${ProductFullName}, not with parentheses like
		/// the Ready-to texts above. Only a substitution of that exact brace form changes it. It
		/// must not go through String.Format, which reads {ProductFullName} as an invalid format
		/// item and raises FormatException.
		/// </summary>
		public string ReadyToInstallLicenses 
		{ 
			get { return "Έτοιμοι για εγκατάσταση αδειών χρήσης ${ProductFullName}. \r\nΕπιλέξτε τις άδειες χρήσης για εγκατάσταση:"; }
		}
		public string ReleaseNotes 
		{ 
			get { return "Σημειώσεις έκδοσης"; }
		}
		public string ResettingDevice 
		{ 
			get { return "Επανεκκίνηση συσκευής."; }
		}
		/// <summary>
		/// {0} and {1} are the labels the user is told to click: {0} restarts now and {1} restarts
		/// later, each placed right after "στο". For example, String.Format(text, "A", "B") yields
		/// a sentence saying click A to restart now or B to restart later. Two arguments are
		/// required.
		/// </summary>
		public string RestartRequired 
		{ 
			get { return "Για να ολοκληρωθεί αυτή η εγκατάσταση πρέπει να γίνει επανεκκίνηση του υπολογιστή σας. Κάντε κλικ στο {0} για επανεκκίνηση τώρα ή στο {1} για επανεκκίνηση αργότερα."; }
		}
		public string SelectAppsToInstall 
		{ 
			get { return "Επιλέξτε εφαρμογές για εγκατάσταση."; }
		}
		public string SelectFolderToDownloadInstallFilesTo 
		{ 
			get { return "Επιλέξτε τον φάκελο για την λήψη των αρχείων εγκατάστασης"; }
		}
		/// <summary>
		/// Unlike SelectingVersion just below, which is fixed text ending in an ellipsis, this one
		/// takes a single {0} at its very end. String.Format(text, "X") gives "Επιλογή προϊόντος
		/// X".
		/// </summary>
		public string SelectingProduct 
		{ 
			get { return "Επιλογή προϊόντος {0}"; }
		}
		public string SelectingVersion 
		{ 
			get { return "Επιλογή έκδοσης..."; }
		}
		public string ServerIsCurrentlyDown 
		{ 
			get { return "Ο διακομιστής είναι αυτή τη στιγμή κλειστός για συντήρηση. Παρακαλούμε, ξαναπροσπαθήστε αργότερα."; }
		}
		public string SoftkeyHelp 
		{ 
			get { return "Βοήθεια"; }
		}
		public string Controller 
		{ 
			get { return "Χειριστήριο"; }
		}
		public string SourceLocation 
		{ 
			get { return "Θέση προέλευσης"; }
		}
		public string Receiver 
		{ 
			get { return "Δέκτης"; }
		}
		public string NewFolder 
		{ 
			get { return "Νέος φάκελος"; }
		}
		public string ThereWasAProblemDownloading 
		{ 
			get { return "Παρουσιάστηκε πρόβλημα στη λήψη της ενημέρωσης. Παρακαλούμε ελέγξτε τη σύνδεση Internet."; }
		}
		/// <summary>
		/// A fixed two-sentence message that points the user at the device's date and time as the
		/// thing to check when a trusted connection can't be established.
		/// </summary>
		public string ThereWasAProblemEstablishingTrustedConnection 
		{ 
			get { return "Δεν είναι δυνατή η δημιουργία αξιόπιστης σύνδεσης στον server ενημερώσεων. Ελέγξτε ότι η ημερομηνία και ώρα στη συσκευή είναι σωστές."; }
		}
		public string ThisDeviceNotRegistered 
		{ 
			get { return "Η συσκευή αυτή εν είναι αυτή τη στιγμή καταχωρημένη σε οργανισμό. Παρακαλούμε επικοινωνήστε με τον πωλητή της Brimeto για βοήθεια."; }
		}
		public string ToInstall1 
		{ 
			get { return "Για εγκατάσταση: {0}"; }
		}
		public string UnableToDisplayHelp 
		{ 
			get { return "Εμφάνιση βοήθειας αδύνατη"; }
		}
		/// <summary>
		/// Two spaces separate its sentences, as in several longer messages here. It has no
		/// placeholder, so String.Format is not needed and would leave the text unchanged.
		/// </summary>
		public string UnableToFindOfflineInstallFiles 
		{ 
			get { return "Δεν είναι δυνατή η εύρεση πληροφοριών για αυτή τη συσκευή.  Βεβαιωθείτε ότι έχει δημιουργηθεί εκτός σύνδεσης πακέτο για αυτή τη συσκευή."; }
		}
		public string UnableToRetrieveLicenseFile 
		{ 
			get { return "Ανάκτηση αρχείου αδείας για τη συσκευή σας αδύνατη. Παρακαλούμε, επικοινωνήστε με τον πωλητή της Brimeto για βοήθεια."; }
		}
		public string Unavailable 
		{ 
			get { return "Μη διαθέσιμο"; }
		}
		public string UninstallApplications 
		{ 
			get { return "Απεγκατάσταση εφαρμογών"; }
		}
		public string UninstallInstructions 
		{ 
			// A fixed instruction to close all applications on the device and watch its screen
			// during uninstall. It takes no argument.
			get { return "Φροντίστε όλες τις εφαρμογές στη συσκευή να είναι κλειστές πριν συνεχίσετε.  Κατά τη διάρκεια της διαδικασίας απεγκατάστασης, ελέγχετε τα μηνύματα της συσκευής."; }
		}
		public string Uninstalling 
		{ 
			get { return "Απεγκατάσταση..."; }
		}
		public string UpdateCanceled 
		{ 
			get { return "Ενημέρωση ακυρώθηκε."; }
		}
		public string UpdateOfYourDeviceFailed 
		{ 
			get { return "Ενημέρωση συσκευής απέτυχε."; }
		}
		public string Username 
		{ 
			get { return "Όνομα Χρήστη"; }
		}
		/// <summary>
		/// One argument fills both {0} places, the application the install is waiting on. The
		/// second {0} is preceded by two spaces and followed by "...", so the text reads as an
		/// ongoing wait.
		/// </summary>
		public string WaitingForBrimetoLauncherClose 
		{ 
			get { return "Η εγκατάσταση αυτή δεν μπορεί να συνεχιστεί μέχρι να κλείσετε την εφαρμογή {0}. Αναμονή για έξοδο από την εφαρμογή  {0}..."; }
		}
		public string YourDeviceIsUpToDate 
		{ 
			get { return "Η συσκευή σας είναι ενημερωμένη και έτοιμη για χρήση."; }
		}
		/// <summary>
		/// {0} is the minimum version and is placed just before the closing full stop.
		/// String.Format(text, "6.0") ends the message with "Ελάχιστη έκδοση 6.0.".
		/// </summary>
		public string YourDeviceOSTooOldMinimumVersion1 
		{ 
			get { return "Το λειτουργικό σύστημα της συσκευής σας είναι πολύ παλιό. Ελάχιστη έκδοση {0}."; }
		}
		/// <summary>
		/// A fixed message saying the install succeeded but the controller still needs activation
		/// to get a valid license. It has no placeholder.
		/// </summary>
		public string YourSoftwareInstalled 
		{ 
			get { return "Το λογισμικό εγκαταστάθηκε με επιτυχία αλλά ο ελεγκτής σας πρέπει να ενεργοποιηθεί για να αποκτήσει έγκυρη άδεια. Επικοινωνήστε με τον πωλητή της Brimeto."; }
		}
		public string Warning 
		{ 
			get { return "Προσοχή"; }
		}
		public string MenuAbout 
		{ 
			get { return "Σχετικά"; }
		}
		public string AboutProduct 
		{ 
			get { return "Σχετικά με το $(ProductFullName)"; }
		}
		public string Version 
		{ 
			get { return "Έκδοση"; }
		}
		public string ComputerUniqueID 
		{ 
			get { return "Μοναδικός κωδικός (ID) του υπολογιστή"; }
		}
		public string SerialNumber 
		{ 
			get { return "Σειριακός αριθμός"; }
		}
		public string Computer 
		{ 
			get { return "Υπολογιστής"; }
		}
		public string ThirdPartyWindowsComputer 
		{ 
			get { return "Υπολογιστής Windows"; }
		}
		public string Install 
		{ 
			get { return "Εγκατάσταση"; }
		}
		public string Register 
		{ 
			get { return "Καταχώρηση"; }
		}
		/// <summary>
		/// {0} is the free space and {1} the recommended minimum, each followed directly by "Mb"
		/// with no space. String.Format(text, 120, 500) gives "...της συσκευής 120Mb.  Ο
		/// συνιστώμενος ελάχιστος χώρος είναι 500Mb." followed by two more paragraphs. The text
		/// ends with ';', the Greek question mark, so it asks for a yes or no answer.
		/// </summary>
		public string LowDeviceDiskSpaceMessage 
		{ 
			get { return "Διαθέσιμος χώρος στο δίσκο της συσκευής {0}Mb.  Ο συνιστώμενος ελάχιστος χώρος είναι {1}Mb.\r\n\r\nΑν δεν υπάρχει αρκετός ελεύθερος χώρος στη συσκευή, ορισμένα στοιχεία της εφαρμογής μπορεί να μην εγκατασταθούν και υπάρχοντα δεδομένα μπορεί να μην αντιγραφούν στη συσκευή.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		/// <summary>
		/// {0} is a count of gigabytes with a space before "GB". String.Format(text, 2) gives
		/// "...τουλάχιστον 2 GB διαθέσιμα...", and the message ends with the same yes-or-no
		/// question as the device disk-space text above.
		/// </summary>
		public string LowHostDiskSpaceWarning 
		{ 
			get { return "Ο διαθέσιμος χώρος δίσκου είναι λίγος.  Συνιστούμε να έχετε τουλάχιστον {0} GB διαθέσιμα όταν εκτελείτε μια εγκατάσταση.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		/// <summary>
		/// A fixed warning that installing with no language chosen leaves out the help files,
		/// ending in a yes-or-no question. It has no placeholder.
		/// </summary>
		public string NoLanguageSelectedWarning 
		{ 
			get { return "Δεν επελέγη γλώσσα. Το λογισμικό θα εγκατασταθεί χωρίς τα αρχεία βοήθειας.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		/// <summary>
		/// The title takes one {0} placed before the words for data upgrade. IMDataUpgradeMessage
		/// below takes two arguments: {0} is the point at which the earlier upgrade stopped, and
		/// {1} sits with no spaces between that sentence and the question that follows.
		/// </summary>
		public string IMDataUpgradeTitle 
		{ 
			get { return "{0} Αναβάθμιση δεδομένων"; }
		}
		public string IMDataUpgradeMessage 
		{ 
			get { return "Η αναβάθμιση του συνδεδεμένου ελεγκτή από αυτόν τον υπολογιστή διακόπηκε στις {0}.{1}Θέλετε να αναβαθμίσετε και να επανεγκαταστήσετε τα αρχεία που ελήφθησαν προηγουμένως;"; }
		}
		/// <summary>
		/// File1NotInFileSet and FailedToDownloadFile1 each take a single {0}, a file name placed
		/// after a colon and space. String.Format(text, "a.cab") gives "...αρχείου: a.cab." for the
		/// download failure.
		/// </summary>
		public string File1NotInFileSet 
		{ 
			get { return "Το αρχείο: {0} δεν περιλαμβάνεται στο σύνολο των αρχείων."; }
		}
		public string FailedToDownloadFile1 
		{ 
			get { return "Απέτυχε η λήψη του αρχείου: {0}."; }
		}
		public string UnableToSetRequestedVersion 
		{ 
			get { return "Δεν είναι δυνατή η λήψη ενημερώσεων για την αιτούμενη έκδοση. Παρακαλούμε, επικοινωνήστε με τον μεταπωλητή της Brimeto για βοήθεια."; }
		}
		public string Settings 
		{ 
			get { return "Ρυθμίσεις"; }
		}
		/// <summary>
		/// {0} is the product with an older demonstration version present. Two spaces then lead
		/// into the advice to uninstall it first.
		/// </summary>
		public string APreviousDemoVersionIsAlreadyInstalled 
		{ 
			get { return "Μια προγενέστερη έκδοση επίδειξης του {0} είναι ήδη εγκατεστημένη.  Συνιστάται να την απεγκαταστήσετε πριν συνεχίσετε."; }
		}
		public string UnableToCreateDemonstration 
		{ 
			get { return "Αδυναμία δημιουργίας επίδειξης για το {0}"; }
		}
		public string CreateDemoLicenses 
		{ 
			get { return "Άδειες χρήσης για δημιουργία επίδειξης"; }
		}
		public string NoDemonstrationsAvailableToClaimForThisDevice 
		{ 
			get { return "Δεν υπάρχουν διαθέσιμες επιδείξεις για αυτή τη συσκευή."; }
		}
		public string ThereIsAlreadyADemoVersionInstalled 
		{ 
			// Three paragraphs split by blank lines, with {0} appearing twice in the second and
			// once in the first. The quoted 'Απεγκατάσταση' is the same text as SoftkeyUninstall,
			// so the instruction names that button; the quoted 'Ok' is spelled in mixed case,
			// unlike SoftkeyOk.
			get { return "Υπάρχει ήδη μια εγκατεστημένη έκδοση επίδειξης του {0}.\r\n\r\nΠρόκειται να εγκαταστήσετε μια αδειοδοτημένη έκδοση του {0}, συνεπώς συνιστάται να απεγκαταστήσετε αυτή την έκδοση επίδειξης πριν συνεχίσετε.\r\n\r\nΚάντε κλικ στο 'Απεγκατάσταση' για να απεγκαταστήσετε πρώτα την έκδοση επίδειξης του λογισμικού ή κάντε κλικ στο 'Ok' για να συνεχίσετε χωρίς απεγκατάσταση."; }
		}
		/// <summary>
		/// {0} appears three times and {1} once, so String.Format needs two arguments: a product
		/// name and a version. After the instruction quoting 'Απεγκατάσταση', which matches
		/// SoftkeyUninstall, a last paragraph in capitals warns that existing data will not be
		/// converted.
		/// </summary>
		public string DowngradeInstructionsWithAutomaticUninstall 
		{ 
			get { return "Το {0} έκδοση {1} δεν μπορεί να εγκαταστεθεί.\r\n\r\nΜια νεώτερη έκδοση του {0} είναι ήδη εγκατεστημένη και πρέπει να απεγκαταστεθεί πριν συνεχίσετε.\r\n\r\nΚάντε κλικ στο 'Απεγκατάσταση' για να απεγκαταστεθεί αυτομάτως η τρέχουσα έκδοση του λογισμικού.\r\n\r\nΠΡΟΕΙΔΟΠΟΙΗΣΗ: Τα δεδομένα στον φάκελο Brimeto Data δεν θα μετατραπούν, συνεπώς ενδέχεται να μην είναι συμβατά με την έκδοση που πρόκειται να εγκατασταθεί."; }
		}
		public string CreateDemo 
		{ 
			get { return "Δημιουργία επίδειξης"; }
		}
		/// <summary>
		/// The four messages from here down each take one {0}, the product name, and read as a run.
		/// First the device is not licensed for {0}, then whom to contact, then how to sign in for
		/// a demonstration, then that a demo license can be made once signed in. The sign-in button
		/// named in the third matches the text of SoftkeySignIn and Connect.
		/// </summary>
		public string ThisDeviceIsNotLicensedForProduct 
		{ 
			get { return "Αυτή η συσκευή δεν έχει άδεια χρήσης για το {0}."; }
		}
		public string IfYouExpectThisDeviceToAlreadyBeLicensedForProductContactBrimetoDistributor 
		{ 
			get { return "Αν περιμένετε αυτή η συσκευή να έχει ήδη άδεια για το {0}, επικοινωνήστε με τον αντιπρόσωπό σας."; }
		}
		public string IfYouWantToInstallADemonstrationVersionOfProduct 
		{ 
			get { return "Αν θέλετε να εγκαταστήσετε μια έκδοση επίδειξης του {0}, χρησιμοποιήστε το κουμπί Σύνδεση πιο κάτω για να συνδεθείτε χρησιμοποιώντας τον κωδικό σας Brimeto. Αν δεν έχετε έναν κωδικό Brimeto μπορείτε να δημιουργήσετε έναν από την οθόνη Σύνδεση."; }
		}
		public string OnceYouAreSignedInYouCanCreateADemoLicense 
		{ 
			get { return "Αφού συνδεθείτε, μπορείτε να δημιουργήσετε μια άδεια χρήσης επίδειξης του {0} και κατόπιν να εγκαταστήσετε το λογισμικό {0}."; }
		}
		/// <summary>
		/// The product and its minimum version are written into the text itself rather than passed
		/// as arguments, so changing either means editing this literal.
		/// </summary>
		public string DemoLicenseOnlySupportsTA201810OrLater 
		{ 
			get { return "Αυτή η άδεια επίδειξης υποστηρίζει μόνο την εγκατάσταση του Brimeto Access 2018.10 ή μεταγενέστερη έκδοση."; }
		}
		/// <summary>
		/// The trial limits in this text (a number of days and a number of stored observations) are
		/// written out as fixed numbers with no placeholders. If those limits change, the text must
		/// be edited to match.
		/// </summary>
		public string DemoLicensesAreFullyFunctional 
		{ 
			get { return "Οι άδειες επίδειξης είναι πλήρως λειτουργικές και επιτρέπουν τις συνδέσεις σε δέκτες GNSS και γεωδαιτικούς σταθμούς για τις πρώτες 30 ημέρες. Μετά τις 30 ημέρες, μπορείτε μόνο να 'συνδέεστε' στον εξομοιωτή GNSS και σε μη αυτόματα όργανα. Μπορείτε επίσης να αποθηκεύσετε μόνο 30 παρατηρήσεις σε μια εργασία, ωστόσο, μεγαλύτερες εργασίες δημιουργημένες κάπου αλλού μπορούν να ανοιχθούν και να εξεταστούν."; }
		}
		public string CreateLicense 
		{ 
			get { return "Δημιουργία άδειας"; }
		}
		public string EnableApplication 
		{ 
			get { return "Ενεργοποίηση"; }
		}
		public string EnableInstall 
		{ 
			get { return "Ενεργοποίηση εγκατάστασης"; }
		}
		public string GettingListOfAdditionalApplications 
		{ 
			get { return "Λήψη λίστας πρόσθετων εφαρμογών..."; }
		}
		/// <summary>
		/// OneDayRemaining holds the count of one as fixed text, while NDaysRemaining takes the
		/// count as {0}. For example, String.Format(NDaysRemaining, 5) gives "Απομένουν 5 ημέρες",
		/// and NDays with 5 gives "5 ημέρες".
		/// </summary>
		public string OneDayRemaining 
		{ 
			get { return "Απομένει 1 ημέρα"; }
		}
		public string NDaysRemaining 
		{ 
			get { return "Απομένουν {0} ημέρες"; }
		}
		public string NDays 
		{ 
			get { return "{0} ημέρες"; }
		}
		public string Expired 
		{ 
			get { return "έληξε"; }
		}
		public string CreatingLicenses 
		{ 
			get { return "Δημιουργία αδειών για πρόσθετες εφαρμογές..."; }
		}
		public string SelectAdditionalApplications 
		{ 
			get { return "Επιλέξτε πρόσθετες εφαρμογές για τις οποίες θέλετε να δημιουργήσετε άδειες:"; }
		}
		public string SelectApplicationsToEnableForInstalling 
		{ 
			get { return "Επιλέξτε εφαρμογές που θα ενεργοποιηθούν για εγκατάσταση:"; }
		}
		public string UnableToCreateLicense 
		{ 
			get { return "Δεν είναι δυνατή η δημιουργία άδειας για πρόσθετη εφαρμογή. Επικοινωνήστε με το τμήμα υποστήριξης της Brimeto."; }
		}
		public string Trials 
		{ 
			get { return "Δοκιμαστικές εκδόσεις"; }
		}
		public string Partners 
		{ 
			get { return "Συνεργάτες"; }
		}
		public string SupportingApplications 
		{ 
			get { return "Υποστηριζόμενες εφαρμογές"; }
		}
		public string DeviceNotLicensedForUpdates 
		{ 
			get { return "Η συσκευή αυτή δεν εμφανίζεται να έχει άδεια χρήσης για ενημερώσεις λογισμικού.  Επικοινωνήστε με το τμήμα υποστήριξης της Brimeto. "; }
		}
		/// <summary>
		/// The quoted 'Εμφάνιση όλων' is the same text as ShowAll further down. Rewording one
		/// without the other leaves the hint pointing at a button label that no longer exists.
		/// </summary>
		public string DeviceNotLicensedShowAllProducts 
		{ 
			get { return "Αυτή η συσκευή δεν έχει άδεια χρήσης για κάποια προϊόντα. Κάντε κλικ στο 'Εμφάνιση όλων' για να δείτε όλα τα προϊόντα."; }
		}
		public string RequiresExtendedWarranty 
		{ 
			get { return "Απαιτείται επέκταση της εγγύησης"; }
		}
		public string CreateAnAccount 
		{ 
			get { return "Δημιουργία λογαριασμού"; }
		}
		public string UsernameEmail 
		{ 
			get { return "Email"; }
		}
		public string ForgotPassword 
		{ 
			get { return "Ξεχάσατε τον κωδικό πρόσβασης; "; }
		}
		public string SoftkeySignIn 
		{ 
			get { return "Σύνδεση"; }
		}
		public string BrimetoCentralAuthenticationService 
		{ 
			get { return "Κεντρική υπηρεσία ελέγχου ταυτότητας Brimeto"; }
		}
		/// <summary>
		/// Two paragraphs split by \r\n\r\n. One argument fills both {0} places: the application
		/// that will close to finish licensing, and the one to restart afterwards.
		/// </summary>
		public string TAIMWillCloseToCompleteLicensing 
		{ 
			get { return "{0} θα κλείσει για ολοκλήρωση της χορήγησης άδειας χρήσης.\r\n\r\nΣτη συνέχεια πραγματοποιήστε επανεκκίνηση {0}"; }
		}
		public string UserValidationFailed 
		{ 
			get { return "Η επικύρωση για το χρήστη απέτυχε.  Ελέγξτε τα διαπιστευτήρια που έχουν εισαχθεί ή δημιουργήστε λογαριασμό. "; }
		}
		public string PleaseEnterEmailAndPassword 
		{ 
			get { return "Εισάγετε e mail και κωδικό πρόσβασης. "; }
		}
		public string LoginScreenInformation 
		{ 
			get { return "Για λήψη του λογισμικού, εισάγετε παρακάτω τα στοιχεία σύνδεσής σας. "; }
		}
		public string EnterYourLoginDetails 
		{ 
			get { return "Εισάγετε τα στοιχεία σας σύνδεσης κάτωθι."; }
		}
		public string LicenseCreated 
		{ 
			get { return "Η άδεια δημιουργήθηκε"; }
		}
		public string LicenseCreationSucceeded 
		{ 
			get { return "Η άδεια έχει δημιουργηθεί και οι εφαρμογές μπορούν τώρα να εγκατασταθούν"; }
		}
		public string BrimetoPrivacyStatement 
		{ 
			get { return "Δήλωση περί απορρήτου Brimeto"; }
		}
		public string UnableToGetSerialNumberForDevice 
		{ 
			get { return "Αδυναμία λήψης του σειριακού αριθμού για την συσκευή. Παρακαλώ επαναφέρατε την συσκευή και δοκιμάστε ξανά ή επικοινωνήστε με την υποστήριξη Brimeto."; }
		}
		public string LicenseAssignedSuccessfully 
		{ 
			get { return "Η άδεια χρήσης έχει εκχωρηθεί στην συσκευή και μπορεί τώρα να εγκατασταθεί."; }
		}
		public string LicenseAssigned 
		{ 
			get { return "Εκχωρήθηκε άδεια χρήσης"; }
		}
		public string AssignLicense 
		{ 
			get { return "Εκχώρηση άδειας χρήσης"; }
		}
		public string UnassignedLicenses 
		{ 
			get { return "Μη εκχωρημένες άδειες χρήσης"; }
		}
		public string AssigningLicenses 
		{ 
			get { return "Εκχώρηση αδειών χρήσης σε συνδεδεμένη συσκευή..."; }
		}
		public string LoginToListUnassignedLicenses 
		{ 
			get { return "Συνδεθείτε για να πάρετε την λίστα των μη εκχωρημένων αδειών χρήσης"; }
		}
		public string SelectUnassignedLicense 
		{ 
			get { return "Επιλέξτε την μη εκχωρημένη άδεια χρήσης για εφαρμογή στην συνδεδεμένη συσκευή"; }
		}
		public string UnassignedLicensesNotSupported 
		{ 
			get { return "Οι μη εκχωρημένες άδειες χρήσης δεν υποστηρίζονται από αυτή την έκδοση."; }
		}
		/// <summary>
		/// The required version and product are fixed in the text, not passed in, so this message
		/// takes no argument.
		/// </summary>
		public string ToAssignUnassignedLicensesNeedLaterTAVersion 
		{ 
			get { return "Για την εκχώρηση μη εκχωρημένων αδειών χρήσης θα πρέπει να εγκαταστήσετε την έκδοση 2013.40 ή μια μεταγενέστερη έκδοση του Brimeto Access."; }
		}
		public string CheckingLicensingComponent 
		{ 
			get { return "Έλεγχος στοιχείων άδειας χρήσης..."; }
		}
		public string NoUnassignedLicensesAvailable 
		{ 
			get { return "Δεν υπάρχουν μη εκχωρημένες άδειες χρήσης για εφαρμογή στην συνδεδεμένη συσκευή"; }
		}
		public string HASPDevice 
		{ 
			get { return "Συσκευή HASP"; }
		}
		/// <summary>
		/// NoDevicesDetected and MoreThanOneDeviceDetected each take one {0}, the kind of device
		/// looked for. For example, String.Format(NoDevicesDetected, HASPDevice) gives "Δεν
		/// ανιχνέυτηκαν Συσκευή HASP.". The second message adds a request that only one be
		/// connected.
		/// </summary>
		public string NoDevicesDetected 
		{ 
			get { return "Δεν ανιχνέυτηκαν {0}."; }
		}
		public string MoreThanOneDeviceDetected 
		{ 
			get { return "Ανιχνεύτηκαν περισσότερες της μίας {0}. Παρακαλώ βεβαιωθείτε ότι μόνο μία είναι συνδεδεμένη."; }
		}
		public string Connect 
		{ 
			get { return "Σύνδεση"; }
		}
		public string CheckingForNewLicenses 
		{ 
			get { return "Έλεγχος για νέες άδειες χρήσης..."; }
		}
		public string ProcessingNewLicenses 
		{ 
			get { return "Επεξεργασία νέων αδειών χρήσης..."; }
		}
		public string ApplyingNewLicenses 
		{ 
			get { return "Εφαρμογή νέων αδειών χρήσης..."; }
		}
		/// <summary>
		/// Takes one {0} placed before the closing full stop, like DeviceIsNoLongerAttached just
		/// below, so the same device text can fill both.
		/// </summary>
		public string UnableToUpdateDevice 
		{ 
			get { return "Unable to update {0}."; }
		}
		public string DeviceIsNoLongerAttached 
		{ 
			get { return "Η {0} δεν είναι πλέον συνδεδεμένη"; }
		}
		public string ConnectingToHASPDevices 
		{ 
			get { return "Σύνδεση σε συσκευές HASP..."; }
		}
		public string LanguageAndHelpFiles 
		{ 
			get { return "Αρχεία γλώσσας & βοήθειας"; }
		}
		public string BrimetoReceiver 
		{ 
			get { return "Δέκτης Brimeto"; }
		}
		/// <summary>
		/// {0} and {1} are separated by one space between "Το" and the words for not supported.
		/// String.Format(text, "A", "B") gives "Το A B δεν υποστηρίζεται.". Two arguments are
		/// required.
		/// </summary>
		public string DeviceModelIsNotSupported 
		{ 
			get { return "Το {0} {1} δεν υποστηρίζεται."; }
		}
		public string FailedToInstallCabFile 
		{ 
			get { return "Αποτυχία εγκατάστασης του αρχείου cab"; }
		}
		public string FailedToCopyFileToDevice 
		{ 
			get { return "Αποτυχία αντιγραφής του αρχείου στη συσκευή."; }
		}
		public string NotEnoughSpaceToInstallOnDevice 
		{ 
			get { return "Δεν υπάρχει αρκετός χώρος για εγκατάσταση στη συσκευή"; }
		}
		public string InstallingReceiverFirmware 
		{ 
			get { return "Εγκατάσταση υλικολογισμικού του δέκτη..."; }
		}
		public string ApplyingReceiverRadioConfiguration 
		{ 
			get { return "Εφαρμογή ρυθμίσεων παραμέτρων του δέκτη του radio..."; }
		}
		/// <summary>
		/// TransmitFrequencies and ReceiveFrequencies label the two radio modes: transmit and
		/// receive, or receive only. Neither has a placeholder.
		/// </summary>
		public string TransmitFrequencies 
		{ 
			get { return "Μετάδοση & λήψη συχνοτήτων"; }
		}
		public string ReceiveFrequencies 
		{ 
			get { return "Λήψη συχνοτήτων μόνο"; }
		}
		public string UnableToApplyOptionKeyToReceiver 
		{ 
			get { return "Δεν ήταν δυνατή η εφαρμογή του κωδικού επιλογών στον δέκτη."; }
		}
		public string UnableToUploadFirmwareToReceiver 
		{ 
			get { return "Δεν ήταν δυνατή η μεταφόρτωση του υλικολογισμικού στον δέκτη."; }
		}
		public string UnableToApplyRadioConfigurationToReceiver 
		{ 
			get { return "Δεν ήταν δυνατή η εφαρμογή των ρυθμίσεων παραμέτρων του radio στον δέκτη."; }
		}
		/// <summary>
		/// {0} names the component that is already current or older than what is installed. After a
		/// blank line the text asks whether to go ahead, ending in ';'.
		/// </summary>
		public string ForceReinstallOfUpToDateComponent 
		{ 
			get { return "Το στοιχείο {0} είναι ήδη ενημερωμένο ή μια νεότερη έκδοση είναι εγκατεστημένη. \r\n\r\nΕπιθυμείτε να προχωρήσετε στην εγκατάσταση αυτής της έκδοσης;"; }
		}
		public string ChangingDeviceType 
		{ 
			get { return "Αλλαγή τύπου συσκευής"; }
		}
		public string ContactResellerToPurchaseAdditionalOptions 
		{ 
			get { return "Παρακαλείσθε να επικοινωνήσετε με τον εξουσιοδοτημένο μεταπωλητή σας για να αγοράσετε πρόσθετες δυνατότητες για τη συσκευή σας."; }
		}
		public string UnableToGetValidLicenseFileForDevice 
		{ 
			get { return "Δεν ήταν δυνατή η λήψη ενός έγκυρου αρχείου άδειας χρήσης της συσκευής."; }
		}
		/// <summary>
		/// {0} is the kind of device to connect. The quoted 'Σύνδεση' is the same text as Connect,
		/// so the instruction names that button.
		/// </summary>
		public string EnsureASingleDeviceIsConnectedAndSelectConnect 
		{ 
			get { return "Βεβαιωθείτε ότι έχετε συνδέσει μια υποστηριζόμενη συσκευή {0} και επιλέξτε 'Σύνδεση'..."; }
		}
		public string ConnectReceiver 
		{ 
			get { return "Σύνδεση δέκτη"; }
		}
		public string ConnectingToReceiver 
		{ 
			get { return "Σύνδεση με δέκτη..."; }
		}
		/// <summary>
		/// The three firmware warnings here are fixed texts with no placeholders, each split into
		/// paragraphs by \r\n\r\n and ending with a yes-or-no question marked by ';'. Only the
		/// SX-series one states a maximum duration, written into the text.
		/// </summary>
		public string UpdateReceiverFirmwareWarningMessage 
		{ 
			get { return "Πρόκειται να ενημερώσετε το υλικολογισμικό του δέκτη. \r\n\r\nΣυνδέστε τον δέκτη με μια εξωτερική πηγή ισχύος και προτού ξεκινήσετε την ενημέρωση, βεβαιωθείτε ότι έχουν ληφθεί όλα τα καταγεγραμμένα αρχεία και ότι έχουν αποθηκευτεί οποιεσδήποτε προσαρμοσμένες ρυθμίσεις παραμέτρων. \r\n\r\nΕπιθυμείτε να συνεχίσετε;"; }
		}
		public string UpdateSXSeriesFirmwareWarningMessage 
		{ 
			get { return "Πρόκειται να ενημερώσετε το υλικολογισμικό. Μην απενεργοποιήσετε και μην αποσυνδέσετε το όργανο κατά την ενημέρωση.\r\n\r\nΑυτή η διαδικασία ενημέρωσης ενδέχεται να χρειαστεί έως 20 λεπτά.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		public string UpdateOrionSeriesFirmwareWarningMessage 
		{ 
			get { return "Πρόκειται να ενημερώσετε το υλικολογισμικό. Μην απενεργοποιήσετε και μην αποσυνδέσετε το όργανο κατά την ενημέρωση.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		public string FailedToDownloadDataFilesFromDevice 
		{ 
			get { return "Αποτυχία λήψης αρχείων δεδομένων από τη συσκευή."; }
		}
		public string AboutToActivateWarrantiesWarning 
		{ 
			get { return "Πρόκειται να ενεργοποιήσετε όλες τις εγγυήσεις γι' αυτή τη συσκευή. \r\n\r\nΕπιθυμείτε να συνεχίσετε;"; }
		}
		public string ProblemCheckingLicensesAndWarranties 
		{ 
			get { return "Παρουσιάστηκε πρόβλημα στον έλεγχο των αδειών χρήσης και των εγγυήσεων. Παρακαλώ επικοινωνήστε με το τμήμα υποστήριξης του Brimeto."; }
		}
		public string ProblemActivatingLicensesAndWarranties 
		{ 
			get { return "Παρουσιάστηκε πρόβλημα στην ενεργοποίηση των αδειών χρήσης και των εγγυήσεων. Παρακαλούμε ξαναδοκιμάστε σε μερικά λεπτά και αν το πρόβλημα παραμένει παρακαλούμε επικοινωνήστε με την υποστήριξη Brimeto."; }
		}
		public string ActivatingLicensesAndWarranties 
		{ 
			get { return "Ενεργοποίηση αδειών χρήσης και εγγυήσεων..."; }
		}
		/// <summary>
		/// The three texts from here each end in a colon and have no placeholders. They are
		/// lead-ins, and the receiver types they refer to are not part of the strings.
		/// </summary>
		public string IMCurrentlySupportsFullUpdateOfFollowingReceiverTypes 
		{ 
			get { return "Installation Manager υποστηρίζει τώρα την αναβάθμιση firmware του δέκτη, επιλογές και ρυθμίσεις radio για τους ακόλουθους τύπους δέκτη:"; }
		}
		public string IMCurrentlySupportsFirmwareUpdateOfFollowingReceiverTypes 
		{ 
			get { return "Installation Manager υποστηρίζει τώρα την αναβάθμιση του υλικολογισμικού δέκτη στους ακόλουθους τύπους δέκτη:"; }
		}
		public string IMCurrentlySupportsQueryDeviceInfoOfFollowingReceiverTypes 
		{ 
			get { return "Η εφαρμογή Installation Manager υποστηρίζει προς το παρόν τη σύνδεση και την ανάγνωση των πληροφοριών συσκευής από τους ακόλουθους τύπους δέκτη:"; }
		}
		public string FailedToCopyAdditionalDataFilesForDevice 
		{ 
			get { return "Απέτυχε η αντιγραφή πρόσθετων αρχείων δεδομένων για την συσκευή."; }
		}
		public string CustomDataFoldersToUpload 
		{ 
			get { return "Φάκελοι προσαρμοσμένων δεδομένων για μεταφόρτωση"; }
		}
		public string ToDownloadFirmwareForLaterUse 
		{ 
			get { return "Σημείωση: Για λήψη του firmware για μελλοντική χρήση ή για εγκατάσταση μέσω του διαδικτυακού περιβάλλοντος του δέκτη, κάντε κλικ στο κουμπί λήψης επάνω δεξιά."; }
		}
		public string SoftkeyRelinquish 
		{ 
			get { return "Ανάκληση"; }
		}
		public string LoginToListLicensesToRelinquish 
		{ 
			get { return "Συνδεθείτε για να πάρετε τη λίστα των αδειών χρήσης προς ανάκληση"; }
		}
		public string SignInToCreateADemo 
		{ 
			get { return "Σύνδεση για τη δημιουργία επίδειξης"; }
		}
		/// <summary>
		/// {0} is the device the licenses were taken from. The message says they are now free to be
		/// assigned to another device.
		/// </summary>
		public string SoftwareLicensesHaveBeenRelinquished 
		{ 
			get { return "Οι άδειες χρήσης λογισμικού για το {0} έχουν πλέον ανακληθεί και είναι διαθέσιμες για την εκχώρηση σε άλλη συσκευή."; }
		}
		/// <summary>
		/// {0} is the address the details go to, placed just before the full stop. The rest asks
		/// the user to forward that email to their dealer.
		/// </summary>
		public string RelinquishEmailWithDetailsSentTo 
		{ 
			get { return "Ένα email με τις λεπτομέρειες θα αποσταλεί στη διεύθυνση {0}. Παρακαλούμε προωθήστε το μαζί με οποιεσδήποτε πρόσθετες πληροφορίες απαιτούνται, στον αντιπρόσωπό σας, ώστε να μπορέσει να εκχωρήσει τις άδειες χρήσης στη νέα συσκευή για εσάς."; }
		}
		/// <summary>
		/// {0} is the expiry point of the maintenance agreement and sits just before the closing
		/// full stop. One argument is required.
		/// </summary>
		public string SoftwareMaintenanceAggreementOnDeviceExpired 
		{ 
			get { return "Η συμφωνία συντήρησης λογισμικού σε αυτή τη συσκευή έληξη στις {0}."; }
		}
		public string DeviceMustHaveCurrentSoftwareWarrantyToRelinquishLicenses 
		{ 
			get { return "Η συσκευή πρέπει να έχει μια συμφωνία συντήρησης λογισμικού σε ισχύ για να είναι δυνατή η ανάκληση αδειών χρήσης."; }
		}
		/// <summary>
		/// The three-month limit is written into the text, not passed in, so a change to that rule
		/// means editing this literal.
		/// </summary>
		public string LicensesCannotBeRelinquishedWithin3MonthsOfActivation 
		{ 
			get { return "Οι άδειες χρήσης δεν μπορούν να ανακληθούν από μια συσκευή εντός 3 μηνών ενεργοποίησης."; }
		}
		public string ContactYourDistributerForAdditionalInformation 
		{ 
			get { return "Επικοινωνήστε με τον αντιπρόσωπό σας για πρόσθετες πληροφορίες."; }
		}
		public string SelectLicensesToRelinquish 
		{ 
			get { return "Επιλέξτε τις άδειες χρήσης για ανάκληση"; }
		}
		public string NoLicensesAreAbleToBeRelinquishedViaTIM 
		{ 
			get { return "Δεν υπάρχουν άδειες χρήσης που μπορούν να ανακληθούν μέσω του Installation Manager"; }
		}
		public string GettingListOfLicenses 
		{ 
			get { return "Λήψη λίστας αδειών χρήσης..."; }
		}
		public string UninstallingProduct 
		{ 
			get { return "Απεγκατάσταση {0}..."; }
		}
		public string RelinquishingLicenses 
		{ 
			get { return "Σε ανάκληση αδειών χρήσης..."; }
		}
		public string UninstallingPreviousVersionOfProduct 
		{ 
			get { return "Απεγκατάσταση προηγούμενης έκδοσης του {0}..."; }
		}
		public string RelinquishLicenses 
		{ 
			get { return "Ανάκληση αδειών χρήσης"; }
		}
		public string UnableToRelinquishLicenses 
		{ 
			get { return "Αδύνατη η εγκατάλειψη αδειών χρήσης.  Επικοινωνήστε με την υποστήριξη Brimeto."; }
		}
		/// <summary>
		/// Takes one {0}, the backup location, inside escaped double quotes.
		/// GenericYouAreAboutToRelinquishLicensesForThisDeviceConfirmation below is the same
		/// warning without the backup sentence and with no placeholder, so it needs no argument.
		/// </summary>
		public string YouAreAboutToRelinquishLicensesForThisDeviceConfirmation 
		{ 
			get { return "Πρόκειται να εγκαταλείψετε τις άδειες χρήσης για αυτή τη συσκευή.  Δεν θα μπορείτε πλέον να εκτελέσετε το λογισμικό σε αυτή τη συσκευή.  Για τα τυχόν δεδομένα στον φάκελο Brimeto Data θα δημιουργηθούν εφεδρικά αντίγραφα στο \"{0}\" και θα είναι διαθέσιμα για εγκατάσταση σε μια άλλη συσκευή.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		public string GenericYouAreAboutToRelinquishLicensesForThisDeviceConfirmation 
		{ 
			get { return "Πρόκειται να εγκαταλείψετε τις άδειες χρήσης για αυτή τη συσκευή.  Δεν θα μπορείτε πλέον να εκτελέσετε το λογισμικό σε αυτή τη συσκευή.  \r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		/// <summary>
		/// {0} is the application the user is asked about exiting. The question ends with ';', the
		/// Greek question mark.
		/// </summary>
		public string DoYouWantToExitApplication 
		{ 
			get { return "Θέλετε να τερματίσετε το {0};"; }
		}
		/// <summary>
		/// These short labels have no placeholders. InstallUpdates is quoted word for word inside
		/// CustomDataFolderInformation, so its wording is tied to that message.
		/// </summary>
		public string DownloadUpdates 
		{ 
			get { return "Λήψη ενημερώσεων"; }
		}
		public string InstallUpdates 
		{ 
			get { return "Εγκατάσταση ενημερώσεων"; }
		}
		public string TrySoftware 
		{ 
			get { return "Δοκιμή λογισμικού"; }
		}
		public string AssignLicenses 
		{ 
			get { return "Εκχώρηση αδειών χρήσης"; }
		}
		public string DeviceInformation 
		{ 
			get { return "Πληροφορίες συσκευής"; }
		}
		public string UpgradeOptions 
		{ 
			get { return "Αναβάθμιση δυνατοτήτων"; }
		}
		public string COMPortSelection 
		{ 
			get { return "Επιλογή θύρας COM"; }
		}
		public string SelectPCSerialPort 
		{ 
			get { return "Επιλέξτε τη σειριακή θύρα του PC που συνδέεται με τη συσκευή."; }
		}
		public string AvailableConnectionPorts 
		{ 
			get { return "Διαθέσιμες θύρες σύνδεσης"; }
		}
		public string WarrantyDetails 
		{ 
			get { return "Πληροφορίες για την εγγύηση"; }
		}
		public string FirmwareMaintenanceExpiry 
		{ 
			get { return "Λήξη συντήρησης του υλικολογισμικού"; }
		}
		public string HardwareWarrantyExpiry 
		{ 
			get { return "Λήξη εγγύησης του υλικού"; }
		}
		public string NotActivated 
		{ 
			get { return "Η εγγύηση δεν είναι ενεργοποιημένη"; }
		}
		public string DeviceProperties 
		{ 
			get { return "Ιδιότητες συσκευής"; }
		}
		public string ReceiverType 
		{ 
			get { return "Τύπος δέκτη"; }
		}
		public string Model 
		{ 
			get { return "Μοντέλο"; }
		}
		public string FirmwareVersion 
		{ 
			get { return "Έκδοση Firmware"; }
		}
		public string DowngradeLimit 
		{ 
			get { return "Όριο υποβάθμισης"; }
		}
		public string HardwareVersion 
		{ 
			get { return "Έκδοση υλικού"; }
		}
		public string MonitorVersion 
		{ 
			get { return "Έκδοση λειτουργίας παρακολούθησης"; }
		}
		public string PCBSerialNumber 
		{ 
			get { return "Σειριακός αριθμός PCB"; }
		}
		public string IMEISerialNumber 
		{ 
			get { return "Σειριακός αριθμός IMEI"; }
		}
		public string BluetoothModel 
		{ 
			get { return "Μοντέλο Bluetooth"; }
		}
		public string BluetoothHardwareFirmwareRevision 
		{ 
			get { return "Αναθεώρηση του υλικού/υλικολογισμικού του bluetooth"; }
		}
		public string RadioConfigurationTitle 
		{ 
			get { return "Διαμόρφωση radio"; }
		}
		public string RadioClass 
		{ 
			get { return "Τάξη"; }
		}
		public string CountryCode 
		{ 
			get { return "Κωδικός χώρας"; }
		}
		public string ChannelSpacing 
		{ 
			get { return "Διάστημα καναλιού"; }
		}
		public string Frequency 
		{ 
			get { return "Συχνότητα"; }
		}
		public string ShowAll 
		{ 
			get { return "Εμφάνιση όλων"; }
		}
		public string GettingListOfUpgradeOptions 
		{ 
			get { return "Λήψη λίστας επιλογών αναβάθμισης..."; }
		}
		public string GettingListOfUnassignedLicenses 
		{ 
			get { return "Λήψη λίστας αδιάθετων αδειών..."; }
		}
		/// <summary>
		/// A Greek abbreviation written with a slash. It has no placeholder and can fill table
		/// cells where a value does not apply.
		/// </summary>
		public string NotApplicableAbbrev 
		{ 
			get { return "Δ/Ε"; }
		}
		public string MaxRadioTransmitPower 
		{ 
			get { return "Μέγ. ισχύς μετάδοσης radio"; }
		}
		public string OperationSuccess 
		{ 
			get { return "Η λειτουργία ολοκληρώθηκε επιτυχώς."; }
		}
		public string OperationAborted 
		{ 
			get { return "Διακοπή λειτoυργίας"; }
		}
		public string ConnectingToDeviceFailed 
		{ 
			get { return "Απέτυχε η σύνδεση στην συσκευή."; }
		}
		public string TheConnectedDeviceIsNotSupported 
		{ 
			get { return "Η συνδεδεμένη συσκευή δεν υποστηρίζεται."; }
		}
		/// <summary>
		/// The firmware upload errors from here on are fixed sentences with no placeholders, each
		/// naming one reason a transfer to the receiver was refused or failed: hardware mismatch,
		/// the downgrade limit, an expired warranty, an unreadable file, firmware already
		/// installed, or a corrupt file.
		/// </summary>
		public string HWAndFWMismatch 
		{ 
			get { return "Το επιλεγμένο υλικολογισμικό δεν είναι κατάλληλο για το συνδεδεμένο υλικό δέκτη."; }
		}
		public string FirmwareDowngradeLimit 
		{ 
			get { return "Το υλικολογισμικό δεν μπορεί να μεταφερθεί στον δέκτη λόγω του περιορισμού υποβάθμισης."; }
		}
		public string FirmwareWarrantyExpired 
		{ 
			get { return "Το υλικολογισμικό δεν μπορεί να μεταφερθεί στον δέκτη επειδή η εγγύηση έχει λήξει."; }
		}
		public string OpenFWFileFailed 
		{ 
			get { return "Δεν είναι δυνατό το άνοιγμα του καθορισμένου υλικολογισμικού."; }
		}
		public string FirmwareAlreadyInstalled 
		{ 
			get { return "Το υλικολογισμικό δεν μπορεί να μεταφερθεί στον δέκτη επειδή έχει ήδη εγκατασταθεί."; }
		}
		public string FirmwareInvalidOrCorrupted 
		{ 
			get { return "Το αρχείο υλικολογισμικού δεν είναι έγκυρο ή έχει καταστραφεί."; }
		}
		public string ReceiverCommunicationError 
		{ 
			get { return "Υπήρξε σφάλμα επικοινωνίας με τον δέκτη."; }
		}
		public string ReceiverMissingSerialNumber 
		{ 
			get { return "Ο συνδεδεμένος δέκτης δεν έχει αριθμό σειράς."; }
		}
		public string ReceiverIsInMonitorMode 
		{ 
			get { return "Ο δέκτης είναι σε λειτουργία παρακολούθησης."; }
		}
		public string ReceiverRejectedOptionKey 
		{ 
			get { return "Ο δέκτης απέρριψε τον κωδικό επιλογών."; }
		}
		/// <summary>
		/// The radio configuration errors from here through WrongOptionKey are fixed sentences with
		/// no placeholders. Several, such as InvalidChannelSpacing and ChannelSpacingViolation,
		/// differ only in naming the configuration file more or less specifically.
		/// </summary>
		public string CannotOpenRadioConfigurationFile 
		{ 
			get { return "Δεν είναι δυνατό το άνοιγμα του αρχείου διαμόρφωσης ραδιοσυσκευής."; }
		}
		public string RadioConfigurationInsideReceiverIsCorrupted 
		{ 
			get { return "Η ρύθμιση παραμέτρων του radio στον δέκτη είναι κατεστραμμένη."; }
		}
		public string InvalidRadioConfigFile 
		{ 
			get { return "Το αρχείο διαμόρφωσης ραδιοσυσκευής δεν είναι έγκυρο ή έχει καταστραφεί."; }
		}
		public string InvalidChannelSpacing 
		{ 
			get { return "Το διάστημα καναλιού που καθορίστηκε στο αρχείο ρύθμισης παραμέτρων είναι εσφαλμένο."; }
		}
		public string InvalidCountryCode 
		{ 
			get { return "Ο κωδικός χώρας που ορίζεται στο αρχείο ρύθμισης παραμέτρων δεν είναι έγκυρος."; }
		}
		public string UHFTransmitDisabled 
		{ 
			get { return "Η επιλογή μετάδοσης ραδιοσυχνοτήτων UHF δεν είναι ενεργή."; }
		}
		public string WrongRadioType 
		{ 
			get { return "Δεν είναι δυνατή η διαμόρφωση της ραδιοσυσκευής επειδή ο τύπος ραδιοσυσκευής είναι εσφαλμένος."; }
		}
		public string BandLimitViolation 
		{ 
			get { return "Το όριο ζώνης που καθορίστηκε στο αρχείο διαμόρφωσης ραδιοσυσκευής είναι εσφαλμένο."; }
		}
		public string ChannelSpacingViolation 
		{ 
			get { return "Το διάστημα καναλιού που καθορίστηκε στο αρχείο διαμόρφωσης είναι εσφαλμένο."; }
		}
		public string WrongFrequencyInConfigFile 
		{ 
			get { return "Εσφαλμένη συχνότητα(-ες) καθορίστηκε στο αρχείο διαμόρφωσης."; }
		}
		public string SerialNumbersMismatch 
		{ 
			get { return "Ο σειριακός αριθμός που καθορίζεται στο αρχείο ρύθμισης παραμέτρων δεν αντιστοιχεί στη συνδεδεμένη συσκευή."; }
		}
		public string NoReceiverRadioInstalled 
		{ 
			get { return "Δεν εντοπίστηκε μονάδα radio στη συνδεδεμένη συσκευή."; }
		}
		public string EnsureRadioIsTurnedOn 
		{ 
			get { return "Βεβαιωθείτε ότι η ραδιοσυσκευή είναι ενεργή."; }
		}
		public string FailedToResetReceiverRadioFrequencyTable 
		{ 
			get { return "Αποτυχία επαναφοράς του πίνακα συχνοτήτων για τη συνδεδεμένη συσκευή."; }
		}
		public string FailedToSetReceiverFrequency 
		{ 
			get { return "Αποτυχία καθορισμού της συχνότητας του radio στη συνδεδεμένη συσκευή."; }
		}
		public string FailedToSetReceiverCountryCode 
		{ 
			get { return "Αποτυχία καθορισμού του κωδικού χώρας στη συνδεδεμένη συσκευή."; }
		}
		public string FailedToSetRadioFrequencyBandLimit 
		{ 
			get { return "Αποτυχία καθορισμού της ελάχιστης ή της μέγιστης συχνότητας του radio στη συνδεδεμένη συσκευή."; }
		}
		public string FailedToSetRadioChannelSpacing 
		{ 
			get { return "Αποτυχία καθορισμού του διαστήματος καναλιού του radio στη συνδεδεμένη συσκευή."; }
		}
		public string FailedToSetRadioNetworkId 
		{ 
			get { return "Αποτυχία καθορισμού του ID του δικτύου στη συνδεδεμένη συσκευή."; }
		}
		public string WrongReceiverTypeInOptionKey 
		{ 
			get { return "Ο τύπος του δέκτη που είναι κωδικοποιημένος μέσω του κωδικού επιλογών δεν αντιστοιχεί στον τύπο της συνδεδεμένης συσκευής."; }
		}
		public string WrongOptionKey 
		{ 
			get { return "Ο κωδικός επιλογών είναι εσφαλμένος ή κατεστραμμένος."; }
		}
		public string OpenSerialPortFailed 
		{ 
			get { return "Δεν είναι δυνατό το άνοιγμα της θύρας επικοινωνίας."; }
		}
		public string FailedToOpenRadioConnection 
		{ 
			get { return "Δεν είναι δυνατή η επικοινωνία με τη μονάδα radio στον δέκτη."; }
		}
		public string FailedToReadRadioConfiguration 
		{ 
			get { return "Δεν είναι δυνατή η ανάκτηση των ρυθμίσεων του radio από τον δέκτη."; }
		}
		public string FailedToTurnOffTheRadio 
		{ 
			get { return "Αποτυχία απενεργοποίησης του radio."; }
		}
		public string FailedToTurnOnTheRadio 
		{ 
			get { return "Αποτυχία ενεργοποίησης του radio."; }
		}
		public string RadioFirmwareAutoSynchronizationFailed 
		{ 
			get { return "Ο αυτόματος συγχρονισμός υλικολογισμικού radio απέτυχε."; }
		}
		public string RadioFirmwareOutOfSynchronizationWithGNSSFirmware 
		{ 
			get { return "Το υλικολογισμικό radio δεν είναι συγχρονισμένο με το υλικολογισμικό GNSS."; }
		}
		/// <summary>
		/// A two-sentence fixed instruction, separated by two spaces: reboot the receiver and leave
		/// it powered for five minutes, then run the installer again if needed. The five-minute
		/// wait is part of the text, not a parameter.
		/// </summary>
		public string RebootReceiverAndLeavePowerOnForFiveMinutes 
		{ 
			get { return "Παρακαλούμε επανεκκινήστε τον δέκτη και αφήστε την ισχύ ενεργή για πέντε λεπτά πριν χρησιμοποιήσετε το radio.  Ίσως χρειάζεται επίσης να εκτελέσετε ξανά την εφαρμογή Installation Manager για να εξασφαλίσετε ότι οι τυχόν ενημερωμένες ρυθμίσεις radio τίθενται σε ισχύ στον δέκτη."; }
		}
		public string FailedToRetrieveRadioPowerLevel 
		{ 
			get { return "Αδύνατη η ανάκτηση του επιπέδου τροφοδοσίας από την μονάδα radio."; }
		}
		public string FailedToSetRadioPowerLevel 
		{ 
			get { return "Αδύνατη η ρύθμιση του επιπέδου τροφοδοσίας στην μονάδα radio."; }
		}
		/// <summary>
		/// The receiver progress stages from here through RadioFirmwareAutoSynchronizationCompleted
		/// have no placeholders. Most end in "..." while running or in a full stop once done; the
		/// last one, RadioFirmwareAutoSynchronizationCompleted, has no closing punctuation.
		/// </summary>
		public string EstablishingCommunicationWithReceiver 
		{ 
			get { return "Πραγματοποιείται επικοινωνία με την συνδεδεμένη συσκευή GNSS..."; }
		}
		public string RetrievingReceiverSystemInformation 
		{ 
			get { return "Σε ανάκτηση του συστήματος πληροφοριών δέκτη..."; }
		}
		public string ValidatingReceiverFirmware 
		{ 
			get { return "Επικύρωση υλικολογισμικού δέκτη σε εξέλιξη..."; }
		}
		public string UploadingFirmwareToReceiver 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού στον δέκτη..."; }
		}
		public string SwappingFirmwareInFlash 
		{ 
			get { return "Σε εναλλαγή του υλικολογισμικού στο flash..."; }
		}
		public string RebootingReceiver 
		{ 
			get { return "Σε επανεκκίνηση του δέκτη..."; }
		}
		public string ErasingFlashMemory 
		{ 
			get { return "Διαγραφή ττης μνήμης flash..."; }
		}
		public string FirmwareUploadCompleted 
		{ 
			get { return "Η μεταφορά του υλικολογισμικού ολοκληρώθηκε. Γίνεται επανεκκίνηση του δέκτη..."; }
		}
		public string UpdatingReceiverOptions 
		{ 
			get { return "Σε ενημέρωση των επιλογών δέκτη..."; }
		}
		public string UpdatingReceiverWarranty 
		{ 
			get { return "Ενημέρωση εγγύησης δέκτη..."; }
		}
		public string UpdatingRadioConfiguration 
		{ 
			get { return "Σε ενημέρωση διαμόρφωσης της ραδιοσυσκευής..."; }
		}
		public string UpdatingRadioConfigCompleted 
		{ 
			get { return "Η ενημέρωση διαμόρφωσης ραδιοσυσκευής ολοκληρώθηκε."; }
		}
		public string UpdatingOptionCompleted 
		{ 
			get { return "Η ενημέρωση δυνατοτήτων δέκτη ολοκληρώθηκε."; }
		}
		public string RetrievingSysInfoCompleted 
		{ 
			get { return "Η ανάκτηση του συστήματος πληροφοριών δέκτη ολοκληρώθηκε."; }
		}
		public string UploadingFirmware 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού..."; }
		}
		public string UploadingFirmwareCopyingData 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού -Αντιγραφή δεδομένων..."; }
		}
		public string UploadingFirmwareErasingData 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού -Διαγραφή δεδομένων..."; }
		}
		/// <summary>
		/// Unlike the two stages just above, this one puts a space on both sides of the dash. Text
		/// that splits these stage strings on " -" would treat them differently.
		/// </summary>
		public string UploadingFirmwareFormattingData 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού - Μορφοποίηση δεδομένων..."; }
		}
		public string UploadingFirmwareFailed 
		{ 
			get { return "Σε εξέλιξη μεταφορά υλικολογισμικού - Η μεταφορά υλικολογισμικού απέτυχε."; }
		}
		public string SwitchingBaudRate 
		{ 
			get { return "Σε μεταβολή του ρυθμού μετάδοσης..."; }
		}
		public string RetrievingRadioConfiguration 
		{ 
			get { return "Γίνεται ανάκτηση των πληροφοριών των ρυθμίσεων παραμέτρων του radio..."; }
		}
		public string RetrievingRadioConfigurationCompleted 
		{ 
			get { return "Ανακτήθηκαν οι πληροφορίες των ρυθμίσεων παραμέτρων του radio."; }
		}
		public string RadioFirmwareAutoSynchronizationInProgress 
		{ 
			get { return "Ο αυτόματος συγχρονισμός υλικολογισμικού radio είναι σε εξέλιξη..."; }
		}
		public string RadioFirmwareAutoSynchronizationCompleted 
		{ 
			get { return "Ο αυτόματος συγχρονισμός υλικολογισμικού radio ολοκληρώθηκε"; }
		}
		public string PleaseUpdateOS 
		{ 
			get { return "Παρακαλώ επισκεφθείτε τον ιστότοπο του Brimeto για να λάβετε μια ενημέρωση του OS."; }
		}
		public string MicrosoftDepricateSHA1InFavorOfSHA2 
		{ 
			get { return "Η Microsoft έχει ανακοινώσει μια πολιτική για τις Αρχές Έκδοσης Πιστοποιητικών (CA) η οποία καταργεί τη χρήση του αλγορίθμου SHA1 σε SSL και τα πιστοποιητικά υπογραφής κώδικα, για χάρη του SHA2."; }
		}
		/// <summary>
		/// The security notices from here through
		/// ClickMoreInformationForInstructionsOnInstallNewerOS form one explanation. Only some take
		/// arguments: {0} is the device or product name in the first two, and the deadline is
		/// written into the text rather than passed in.
		/// </summary>
		public string UnfortunatelyDeviceOnlySupportsSHA1 
		{ 
			get { return "Δυστυχώς, το λειτουργικό σύστημα σε {0} υποστηρίζει μόνο τον αλγόριθμο ασφαλείας SHA-1. Αυτό σημαίνει ότι δεν είμαστε σε θέση να παράσχουμε μια ασφαλή μέθοδο για αυτές τις συσκευές ώστε να επικοινωνούν με τους servers μας."; }
		}
		public string BrimetoTakesSecurityOfCommunicationsSeriously 
		{ 
			get { return "Η Brimeto θεωρεί την ασφάλεια των επικοινωνιών σας και των δεδομένων πολύ σοβαρή.  Μετά την 7η Ιουλίου 2016, δεν μπορούμε πλέον να υποστηρίζουμε την AccessSync ή Equipment Manager σε {0}.  Αυτές οι αλλαγές σημαίνουν επίσης ότι οι σελίδες που διακινούνται μέσω μιας ασφαλούς σύνδεσης δεν θα εμφανίζονται στο Internet Explorer."; }
		}
		public string WarningSSLSecurityCertificatesWillExpire 
		{ 
			get { return "Προειδοποίηση: Τα πιστοποιητικά ασφαλείας SSL θα λήξουν την 7η Ιουλίου 2016"; }
		}
		/// <summary>
		/// Two arguments: {0} is the device and {1} the operating system version it has.
		/// String.Format(text, "D", "1.0") gives "Ο D σας έχει τώρα εγκατεστημένη την έκδοση
		/// λειτουργικού συστήματος 1.0.".
		/// </summary>
		public string YourDeviceCurrentlyHasOperatingSystemVersionInstalled 
		{ 
			get { return "Ο {0} σας έχει τώρα εγκατεστημένη την έκδοση λειτουργικού συστήματος {1}."; }
		}
		/// <summary>
		/// {0} is the device and {1} the recommended minimum operating system version, placed
		/// before "ή μεταγενέστερη". VersionAddsSupportForSHA2 below takes that same version as its
		/// single {0}.
		/// </summary>
		public string WeRecommendYouUpdateYouDeviceOperatingSystem 
		{ 
			get { return "Συνιστούμε να αναβαθμίσετε το λειτουργικό σας σύστημα {0} στην έκδοση {1} ή μεταγενέστερη."; }
		}
		public string VersionAddsSupportForSHA2 
		{ 
			get { return "Η έκδοση {0} προσθέτει υποστήριξη για πιστοποιητικά SSL υπογεγραμμένα με χρήση του αλγορίθμου SHA-2/SHA-256."; }
		}
		public string IndustryOlderVersionSHA1Insecure 
		{ 
			get { return "Η παλαιότερη έκδοση (SHA-1) είναι γνωστό ότι είναι ανασφαλής και η υποστήριξη για συνδεσιμότητα με συσκευές Geospatial λήγει στις 7 Ιουλίου 2016."; }
		}
		public string ApplicationsWillStopWorking 
		{ 
			get { return "Οι εφαρμογές όπως οι AccessSync και Equipment Manager και η πρόσβαση σε ασφαλείς ιστοσελίδες μέσω Internet Explorer, θα σταματήσουν να λειτουργούν αν δεν αναβαθμιστεί το λειτουργικό σύστημα."; }
		}
		public string ToAvoidIssuesUpdateASAP 
		{ 
			get { return "Προκειμένου να αποφύγετε προβλήματα συνδεσιμότητας με τη συσκευή σας, συνιστάται η εφαρμογή αυτής της ενημερωμένης έκδοσης μόλις είναι πρακτικά δυνατό."; }
		}
		public string ClickMoreInformationForInstructionsOnInstallNewerOS 
		{ 
			get { return "Κάντε κλικ στην επιλογή 'Περισσότερες πληροφορίες' για οδηγίες ως προς τον τρόπο εγκατάστασης μιας νεώτερης έκδοσης του λειτουργικού συστήματος."; }
		}
		public string IAgree 
		{ 
			get { return "Συμφωνείτε"; }
		}
		/// <summary>
		/// {0} is the product whose version is refused on 32-bit Windows. One argument is required.
		/// </summary>
		public string ThisVersionIsNotSupportedOn32BitWindows 
		{ 
			get { return "Αυτή η έκδοση του {0} δεν υποστηρίζεται σε λειτουργικό σύστημα Windows 32 bit."; }
		}
		public string TechnicalAssuranceExpiry 
		{ 
			get { return "Λήξη τεχνικής διασφάλισης"; }
		}
		public string AccidentalDamageExpiry 
		{ 
			get { return "Λήξη τυχαίας ζημίας"; }
		}
		public string UnableToSetHardwareWarrantyDate 
		{ 
			get { return "Αδύνατος ο ορισμός ημερομηνίας εγγύησης υλικού"; }
		}
		public string UnableToSetNextServiceDate 
		{ 
			get { return "Αδύνατος ο ορισμός ημερομηνίας επόμενης συντήρησης"; }
		}
		public string UnableToUpdateFirmware 
		{ 
			get { return "Αδύνατη η ενημέρωση υλικολογισμικού"; }
		}
		public string BatteryStatusOk 
		{ 
			get { return "Κατάσταση μπαταρίας ok"; }
		}
		public string BatteryLevel 
		{ 
			get { return "Στάθμη μπαταρίας"; }
		}
		public string NextServiceDate 
		{ 
			get { return "Ημερομηνία επόμενης συντήρησης"; }
		}
		/// <summary>
		/// A fixed two-sentence message: the battery level is too low to install firmware, so
		/// replace the battery and try again. It has no placeholder.
		/// </summary>
		public string BatteryLevelTooLowToInstallFirmware 
		{ 
			get { return "Η στάθμη μπαταρίας είναι πολύ χαμηλή για να εγκαταστήσετε το υλικολογισμικό. Αντικαταστήστε την μπαταρία και προσπαθήστε ξανά."; }
		}
		/// <summary>
		/// A fixed notice that this receiver needs two runs, with a blank line before the closing
		/// yes-or-no question. It takes no argument.
		/// </summary>
		public string ConfiguringThisReceiverRequiresTwoIterations 
		{ 
			get { return "Η διαμόρφωση αυτού του δέκτη απαιτεί δύο επαναλήψεις. Μετά την αναβάθμιση του υλικολογισμικού θα σας ζητηθεί να επιλέξετε εγκατάσταση ξανά.\r\n\r\nΘέλετε να συνεχίσετε;"; }
		}
		public string UnsupportedInstrument 
		{ 
			get { return "Μη υποστηριζόμενο όργανο"; }
		}
		public string NoInstrumentDetected 
		{ 
			get { return "Δεν εντοπίστηκε όργανο"; }
		}
		public string UnableToApplyOptionKeyToSXSeriesInstrument 
		{ 
			get { return "Αδύνατη η εφαρμογή κλειδιού επιλογής σε όργανο Σειράς SX."; }
		}
		public string ErrorCheckingOptions 
		{ 
			get { return "Σφάλμα ελέγχου επιλογών"; }
		}
		public string CancelIsNotPermittedAtThisTime 
		{ 
			get { return "Δεν επιτρέπεται η ακύρωση αυτή τη στιγμή"; }
		}
		public string TheInstrumentIsCurrentlyBusy 
		{ 
			get { return "Το όργανο είναι απασχολημένο αυτή τη στιγμή"; }
		}
		public string BrimetoScanningTotalStation 
		{ 
			get { return "Brimeto σάρωση γεωδαιτικού σταθμού"; }
		}
		public string TotalStation 
		{ 
			get { return "Γεωδαιτικός σταθμός"; }
		}
		public string ConnectDevice 
		{ 
			get { return "Σύνδεση συσκευής"; }
		}
		public string IMCurrentlySupportsFullUpdateOfFollowingDevices 
		{ 
			get { return "Installation Manager υποστηρίζει προς το παρόν την ενημέρωση του υλικολογισμικού και των επιλογών στις ακόλουθες συσκευές:"; }
		}
		public string IMCurrentlySupportsFirmwareUpdateOfFollowingDevices 
		{ 
			get { return "Installation Manager υποστηρίζει προς το παρόν την ενημέρωση υλικολογισμικού στις ακόλουθες συσκευές:"; }
		}
		public string ToDownloadDeviceFirmwareForLaterUse 
		{ 
			get { return "Σημείωση: Για λήψη του υλικολογισμικού για χρήση αργότερα, κάντε κλικ στο κουμπί λήψης επάνω δεξιά."; }
		}
		public string ConnectingToSXSeriesInstrument 
		{ 
			get { return "Σύνδεση σε όργανο Σειράς SX..."; }
		}
		public string InstrumentName 
		{ 
			get { return "Όνομα οργάνου"; }
		}
		public string UpdatingNextSeriveDate 
		{ 
			get { return "Ενημέρωση ημερομηνίας επόμενης συντήρησης..."; }
		}
		public string UpdatingHardwareWarrantyDate 
		{ 
			get { return "Ενημέρωση ημερομηνίας εγγύησης υλικού..."; }
		}
		public string UpdatingSXSeriesInstrumentOptions 
		{ 
			get { return "Ενημέρωση επιλογών οργάνου Σειράς SX..."; }
		}
		public string SearchingForInstrument 
		{ 
			get { return "Αναζήτηση για όργανο..."; }
		}
		public string ConnectedToInstrument 
		{ 
			get { return "Συνδεδεμένη σε όργανο"; }
		}
		public string Started 
		{ 
			get { return "Ξεκίνησε"; }
		}
		public string Canceling 
		{ 
			get { return "Ακύρωση..."; }
		}
		public string UpdatingFirmware 
		{ 
			get { return "Ενημέρωση υλικολογισμικού..."; }
		}
		public string InternalRadio 
		{ 
			get { return "Εσωτερικό radio"; }
		}
		public string NetworkID 
		{ 
			get { return "ID Δικτύου"; }
		}
		/// <summary>
		/// The doubled ampersand is plain text to String.Format and to string output generally. It
		/// shows as one character only where the display treats &amp; as an escape.
		/// </summary>
		public string OpticalAndScanning 
		{ 
			get { return "Οπτική && Σάρωση"; }
		}
		public string CheckingForUpdatedDeviceDrivers 
		{ 
			get { return "Έλεγχος για ενημερωμένα προγράμματα οδήγησης συσκευών..."; }
		}
		public string MadeInChina 
		{ 
			get { return "Κατασκευασμένο στην Κίνα"; }
		}
		public string LicenseAgreement 
		{ 
			get { return "Συμφωνία άδειας"; }
		}
		public string PleaseReviewLicenseTermsBeforeInstalling 
		{ 
			get { return "Διαβάστε τους όρους της άδειας χρήσης πριν από την εγκατάσταση"; }
		}
		public string IAcceptTermsOfLicenseAgreement 
		{ 
			get { return "Αποδέχομαι τους όρους της Συμφωνία Άδειας Χρήσης"; }
		}
		/// <summary>
		/// The "(-ά)" suffix covers both the singular and plural forms, so one label serves any
		/// count of certificates.
		/// </summary>
		public string Certificates 
		{ 
			get { return "Πιστοποιητικό(-ά)"; }
		}
		public string InstallingFirmware 
		{ 
			get { return "Εγκατάσταση υλικολογισμικού..."; }
		}
		public string UnableToApplyOptionKeyToInstrument 
		{ 
			get { return "Δεν είναι δυνατή η εφαρμογή κλειδιού επιλογής στο όργανο"; }
		}
		public string UnableToSetVariableOnInstrument 
		{ 
			get { return "Δεν είναι δυνατή η ρύθμιση μεταβλητής στο όργανο"; }
		}
		public string InstrumentCommunicationsDriverNotInstalled 
		{ 
			get { return "Το πρόγραμμα οδήγησης οργάνων επικοινωνίας δεν είναι εγκατεστημένο"; }
		}
		public string Disconnecting 
		{ 
			get { return "Σε αποσύνδεση"; }
		}
		public string InstallingOptions 
		{ 
			get { return "Εγκατάσταση επιλογών..."; }
		}
		public string CheckingOptions 
		{ 
			get { return "Έλεγχος επιλογών..."; }
		}
		public string SelectFolderToDownloadCertificateFilesTo 
		{ 
			get { return "Επιλέξτε φάκελο προορισμού για τη λήψη των πιστοποιητικών"; }
		}
		public string ProblemSettingInstallDate 
		{ 
			get { return "Παρουσιάστηκε πρόβλημα στον ορισμό της ημερομηνίας εγκατάστασης."; }
		}
		public string ConnectingToInstrument 
		{ 
			get { return "Σύνδεση με όργανο..."; }
		}
		public string ConfigurationState 
		{ 
			get { return "Κατάσταση διαμόρφωσης"; }
		}
		public string HorizontalAngularAccuracy 
		{ 
			get { return "Οριζόντια γωνιακή ακρίβεια"; }
		}
		public string VerticalAngularAccuracy 
		{ 
			get { return "Κάθετη γωνιακή ακρίβεια"; }
		}
		/// <summary>
		/// {0} is the serial number. The message says no certificate can be made because the device
		/// has no configuration applied.
		/// </summary>
		public string UnableToGenerateCertificateNoConfigurationApplied 
		{ 
			get { return "Δεν είναι δυνατή η δημιουργία πιστοποιητικού για τον αριθμό σειράς {0} καθώς δεν έχει εφαρμοστεί καμία διαμόρφωση στη συσκευή."; }
		}
		/// <summary>
		/// {0} is the serial number. After a blank line the user is asked whether to make the
		/// certificate for the configuration already on the instrument, so the text expects a
		/// yes-or-no answer.
		/// </summary>
		public string SerialNumberIsLicensedForADifferentConfiguration 
		{ 
			get { return "Ο αριθμός σειράς {0} έχει άδεια για διαφορετική διαμόρφωση από αυτήν που έχει εφαρμοστεί ήδη στη συσκευή.\r\n\r\nΘέλετε να συνεχίσετε και να δημιουργήσετε το πιστοποιητικό για τη διαμόρφωση που έχει ήδη εφαρμοστεί στο όργανο;"; }
		}
		public string CheckingForConfigurationCertificate 
		{ 
			get { return "Έλεγχος για πιστοποιητικό διαμόρφωσης..."; }
		}
		public string CheckingForServiceCertificate 
		{ 
			get { return "Έλεγχος για πιστοποιητικό υπηρεσίας..."; }
		}
		/// <summary>
		/// ErrorDownloadingConfigurationCertificate, ErrorDownloadingServiceCertificate and
		/// NoCertificatesAreAvailableForSerialNumber each take the serial number as a single {0} at
		/// the end, with no closing full stop.
		/// </summary>
		public string ErrorDownloadingConfigurationCertificate 
		{ 
			get { return "Σφάλμα κατά τη λήψη του πιστοποιητικού διαμόρφωσης για τον αριθμό σειράς {0}"; }
		}
		public string ErrorDownloadingServiceCertificate 
		{ 
			get { return "Σφάλμα κατά τη λήψη του πιστοποιητικού υπηρεσίας για τον αριθμό σειράς {0}"; }
		}
		public string NoCertificatesAreAvailableForSerialNumber 
		{ 
			get { return "Δεν υπάρχουν διαθέσιμα πιστοποιητικά για τον αριθμό σειράς {0}"; }
		}
		public string Configured 
		{ 
			get { return "Διαμορφωμένο"; }
		}
		public string NotConfigured 
		{ 
			get { return "Δεν έχει διαμορφωθεί"; }
		}
		public string SoftkeyUninstall 
		{ 
			get { return "Απεγκατάσταση"; }
		}
		/// <summary>
		/// {0} is the minimum firmware version needed for subscription licenses. It sits just
		/// before the final full stop, after two spaces that separate the sentences.
		/// </summary>
		public string FirmwareTooOldToSupportSubscriptionLicenses 
		{ 
			get { return "Το υλικολογισμικό είναι πολύ παλιό για να υποστηρίξει τις άδειες συνδρομής.  Απαιτείται υλικολογισμικό έκδοσης τουλάχιστον {0}."; }
		}
		/// <summary>
		/// Two paragraphs split by \r\n\r\n, with no placeholder, so the text can be shown without
		/// formatting.
		/// </summary>
		public string ANewerFirmwareVersionIsRequiredToBeInstalled 
		{ 
			get { return "A newer firmware version is required to be installed.\r\n\r\nPlease select and install a later version."; }
		}
	}
}
