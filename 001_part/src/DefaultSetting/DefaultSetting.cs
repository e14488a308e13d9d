/*
 * Keeps one shared set of default settings for five kinds of screen setup. Each kind is stored as
 * a JSON file in an XML folder under the current working directory. For each kind, a private Read
 * method loads the file into a public model field, seeding or repairing it from an embedded
 * resource string. A public Use method calls Read and copies the model onto a caller's view model
 * and font array. The matching Save method copies the other way into the same model field and
 * rewrites the file. Fonts are indexed by casting a per-kind enum to int, so both directions must
 * use the same slot.
 */
using System;
using System.IO;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;

namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// Lazily created singleton. The constructor is private, so every caller reaches the same path
    /// fields and model fields through Instance. A model loaded by one Use call is therefore the
    /// very object the next Save call for that kind edits and serializes, even if different callers
    /// make the two calls.
    /// </summary>
    public class DefaultSetting
    {
        /// <summary>
        /// Holds the single instance. It is null until the first read of Instance and is never
        /// reset afterwards.
        /// </summary>
        private static DefaultSetting instance = null;

        /// <summary>
        /// Lock object used only by Instance. It makes sure that two threads reading Instance at
        /// the same moment construct just one DefaultSetting, so only one of them runs the folder
        /// creation in the constructor.
        /// </summary>
        private static readonly object asynlock = new object();

        #region 初始化
        /// <summary>
        /// Public and writable. The constructor replaces this relative starting value with an
        /// absolute path. Every Read and Save checks or recreates the folder named here, but the
        /// five file paths are fixed when the constructor runs. Reassigning FolderPath later
        /// therefore moves the directory check without moving the files that are read and written.
        /// </summary>
        public string FolderPath = @"/XML";

        /// <summary>
        /// The five path fields start as bare names and are overwritten in the constructor with
        /// full paths inside FolderPath. For example, with the working directory C:\App, the sign
        /// file becomes C:\App\XML\DefalutSign.json. The spelling Defalut is part of the names on
        /// disk. Changing it would make Read find no file and reseed from the resource, so
        /// previously saved defaults would no longer be picked up.
        /// </summary>
        private string SignPath = @"/DefalutSign.json";
        private string VotePath = @"/DefalutVote.json";
        private string ScorePath = @"/DefalutScore.json";
        private string ArtificialPath = @"/DefalutArtificial.json";
        private string ElectionPath = @"/DefalutElection.json";

        /// <summary>
        /// Cached models, one per kind. Each stays null until its Read runs or its Save seeds it
        /// from the resource. After that it holds the latest defaults loaded from or written to
        /// disk. Every Use call replaces it with a freshly parsed object, and Save mutates it in
        /// place before serializing it.
        /// </summary>
        public DefaultSignModel DefaultSignModel = null;
        public DefaultVoteViewModel DefaultVoteViewModel = null;
        public DefaultScoreViewModel DefaultScoreViewModel = null;
        /// <summary>
        /// The hand-count model carries no timing or vote-type switches. Its Use and Save copy only
        /// totals, display mode, candidate lists, fonts and backgrounds.
        /// </summary>
        public DefaultArtificialViewModel DefaultArtificialViewModel = null;
        public DefaultElectionViewModel DefaultElectionViewModel = null;

        /// <summary>
        /// Runs once, inside the lock in Instance. Environment.CurrentDirectory is read at this
        /// moment, so the folder follows the process's working directory when Instance is first
        /// touched. It does not follow the executable's own location when the two differ.
        /// </summary>
        private DefaultSetting()
        {
            FolderPath = Path.Combine(Environment.CurrentDirectory, "XML");
            // The folder is created up front. Read and Save still recheck it through
            // CheckDirectoryExists, because the directory can be removed while the program runs.
            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }
            // Path.Combine joins the folder with each file name. FolderPath is already absolute at
            // this point, so every resulting path is absolute too and does not change if the
            // working directory changes later.
            SignPath = Path.Combine(FolderPath, "DefalutSign.json");
            VotePath = Path.Combine(FolderPath, "DefalutVote.json");
            ScorePath = Path.Combine(FolderPath, "DefalutScore.json");
            ArtificialPath = Path.Combine(FolderPath, "DefalutArtificial.json");
            ElectionPath = Path.Combine(FolderPath, "DefalutElection.json");
        }

        /// <summary>
        /// Double-checked lazy access. The outer null test skips the lock once the instance exists.
        /// The inner test inside the lock stops a thread that waited on the lock from building a
        /// second instance after the first thread has finished.
        /// </summary>
        public static DefaultSetting Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (asynlock)
                    {
                        if (instance == null)
                        {
                            // Constructing here creates the XML folder as a side effect. The first
                            // Instance access therefore touches the file system, and an exception
                            // from Directory.CreateDirectory surfaces to whoever first reads
                            // Instance.
                            instance = new DefaultSetting();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion

        #region 基础帮助函数

        /// <summary>
        /// Shared guard, called at the start of every Read and before every Save writes.
        /// Directory.CreateDirectory also creates any missing parent folders, so a removed path is
        /// rebuilt down to the XML folder before a file is touched.
        /// </summary>
        private void CheckDirectoryExists()
        {
            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }
        }

        #endregion

        #region 不记名签到

        /// <summary>
        /// Loads the sign defaults into DefaultSignModel in two stages. If the file is missing, the
        /// embedded DefaultSignJson resource is parsed and re-serialized to seed it. The file is
        /// then read and parsed in every case. If parsing throws, the resource is parsed again and
        /// written over the bad file. Only the parse sits inside the try block, so an error while
        /// reading the file itself goes to the caller.
        /// </summary>
        private void ReadDefaultSign()
        {
            CheckDirectoryExists();
            string signJson;
            if (!File.Exists(SignPath))
            {
                // The resource is deserialized and then serialized again, not written verbatim.
                // The seeded file therefore holds the output of JsonHelper.GetJson for the model
                // rather than the exact resource text.
                DefaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(Properties.Resources.DefaultSignJson);
                string json = JsonHelper.GetJson(DefaultSignModel);
                File.WriteAllText(SignPath, json);
            }
            // The read runs even right after seeding. A freshly written file goes through the same
            // parse as a user-saved one, and DefaultSignModel is replaced by the parsed copy
            // rather than kept as the object built from the resource.
            signJson = File.ReadAllText(SignPath);
            try
            {
                DefaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(signJson);
            }
            catch (Exception)
            {
                // Any exception from the parse lands here, whatever its type. The fallback
                // rewrites the whole file from the resource, so one unreadable value resets every
                // sign default, not only the broken one. If the resource itself failed to parse,
                // the exception would leave this catch unhandled.
                DefaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(Properties.Resources.DefaultSignJson);
                string json = JsonHelper.GetJson(DefaultSignModel);
                File.WriteAllText(SignPath, json);
            }
        }

        /// <summary>
        /// Reloads the sign defaults from disk on every call, then pushes them into the view model
        /// and the font slots. Because Read runs first, any in-memory edits to DefaultSignModel
        /// since the last save are replaced by the file contents. The fonts array needs a non-null
        /// entry at every EnumSign index used here. For example, if a slot index were 20, the array
        /// needs at least 21 entries. Otherwise the call throws partway through and leaves the view
        /// model partly updated.
        /// </summary>
        public void UseDefaultSign(SignSetModel viewmodel, UserFontViewModel[] fonts)
        {
            ReadDefaultSign();
            // Head settings: the expected count, the sign-in time split into minutes and seconds,
            // and the alignment. SaveDefaultSign stores these with a ?? 0 fallback, so a null on
            // the view model comes back as 0 on the next Use. For example, an empty SignSecond_In
            // that is saved and then reloaded shows 0.
            viewmodel.NumberShouldBe = DefaultSignModel.NumberShouldBe;
            viewmodel.SignMinutes_In = DefaultSignModel.SignMinutes_In;
            viewmodel.SignSecond_In = DefaultSignModel.SignSecond_In;
            viewmodel.Alignment_In = DefaultSignModel.Alignment_In;

            // Each text element follows one pattern: a display flag and its text go on the view
            // model, then five font properties go on one fonts slot. The slot index comes from the
            // EnumSign member. The same member must be used here and in SaveDefaultSign for a font
            // to survive a save-and-load round trip.
            viewmodel.IsDisplayTitle_In = DefaultSignModel.IsDisplayTitle_In;
            viewmodel.TitleString_In = DefaultSignModel.TitleString_In;

            // Family, style and size go to the underscore-prefixed members, while colour and
            // height go to FontColor and FontHeight. The model's title height field is
            // TitleFontHeight with no _In suffix, unlike its End counterpart TitleFontHeight_End.
            fonts[(int)EnumSign.Font_In_TitleString]._FontFamily = DefaultSignModel.TitleFontFamily_In;
            fonts[(int)EnumSign.Font_In_TitleString]._FontStyle = DefaultSignModel.TitleFontStyle_In;
            fonts[(int)EnumSign.Font_In_TitleString]._FontSize = DefaultSignModel.TitleFontSize_In;
            fonts[(int)EnumSign.Font_In_TitleString].FontColor = DefaultSignModel.TitleFontColor_In;
            fonts[(int)EnumSign.Font_In_TitleString].FontHeight = DefaultSignModel.TitleFontHeight;

            viewmodel.IsDisplayText_In = DefaultSignModel.IsDisplayText_In;
            viewmodel.TextInstead_In = DefaultSignModel.TextInstead_In;

            fonts[(int)EnumSign.Font_In_Text]._FontFamily = DefaultSignModel.TextFontFamily_In;
            fonts[(int)EnumSign.Font_In_Text]._FontStyle = DefaultSignModel.TextFontStyle_In;
            fonts[(int)EnumSign.Font_In_Text]._FontSize = DefaultSignModel.TextFontSize_In;
            fonts[(int)EnumSign.Font_In_Text].FontColor = DefaultSignModel.TextFontColor_In;
            fonts[(int)EnumSign.Font_In_Text].FontHeight = DefaultSignModel.TextFontHeight;

            viewmodel.IsDisplayNumberShouldBe_In = DefaultSignModel.IsDisplayNumberShouldBe_In;
            // The view-model property NumberShouldBStringe_In and the model property
            // NumberShouldBeStringe_In are spelled differently. SaveDefaultSign pairs them the
            // same way, so renaming either side means changing both methods.
            viewmodel.NumberShouldBStringe_In = DefaultSignModel.NumberShouldBeStringe_In;
            
            fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontFamily = DefaultSignModel.NumberShouldBeFontFamily_In;
            fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontStyle = DefaultSignModel.NumberShouldBeFontStyle_In;
            fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontSize = DefaultSignModel.NumberShouldBeFontSize_In;
            fonts[(int)EnumSign.Font_In_NumberShouldBe].FontColor = DefaultSignModel.NumberShouldBeFontColor_In;
            fonts[(int)EnumSign.Font_In_NumberShouldBe].FontHeight = DefaultSignModel.NumberShouldBeFontHeight;

            viewmodel.IsDisplayArrivedNumber_In = DefaultSignModel.IsDisplayArrivedNumber_In;
            viewmodel.ArrivedNumberString_In = DefaultSignModel.ArrivedNumberString_In;

            fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontFamily = DefaultSignModel.ArrivedNumberFontFamily_In;
            fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontStyle = DefaultSignModel.ArrivedNumberFontStyle_In;
            fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontSize = DefaultSignModel.ArrivedNumberFontSize_In;
            fonts[(int)EnumSign.Font_In_ArrivedNumber].FontColor = DefaultSignModel.ArrivedNumberFontColor_In;
            fonts[(int)EnumSign.Font_In_ArrivedNumber].FontHeight = DefaultSignModel.ArrivedNumberFontHeight;

            viewmodel.IsDisplayNoArrivedNumber_In = DefaultSignModel.IsDisplayNoArrivedNumber_In;
            // The text property here is NoArrivedNumber_In, not a ...String_In name. On the End
            // side the matching role uses NoArrivedNumberString_End, so the two groups cannot be
            // mapped by swapping suffixes alone.
            viewmodel.NoArrivedNumber_In = DefaultSignModel.NoArrivedNumber_In;

            fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontFamily = DefaultSignModel.NoArrivedNumberFontFamily_In;
            fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontStyle = DefaultSignModel.NoArrivedNumberFontStyle_In;
            fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontSize = DefaultSignModel.NoArrivedNumberFontSize_In;
            fonts[(int)EnumSign.Font_In_NoArrivedNumber].FontColor = DefaultSignModel.NoArrivedNumberFontColor_In;
            fonts[(int)EnumSign.Font_In_NoArrivedNumber].FontHeight = DefaultSignModel.NoArrivedNumberFontHeight;

            // The venue layout flag and HuichangTuxingbili are plain properties with no font slot.
            // SaveDefaultSign casts VenuelayoutModel to bool but copies HuichangTuxingbili
            // unchanged.
            viewmodel.VenuelayoutModel = DefaultSignModel.VenuelayoutModel;
            viewmodel.HuichangTuxingbili = DefaultSignModel.HuichangTuxingbili;

            // The countdown has a display flag and a font slot, but no text property is copied for
            // it from these defaults.
            viewmodel.IsDisplaythecountdown_In = DefaultSignModel.IsDisplaythecountdown_In;
            fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontFamily = DefaultSignModel.DisplaythecountdownFontFamily_In;
            fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontStyle = DefaultSignModel.DisplaythecountdownFontStyle_In;
            fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontSize = DefaultSignModel.DisplaythecountdownFontSize_In;
            fonts[(int)EnumSign.Font_In_Displaythecountdown].FontColor = DefaultSignModel.DisplaythecountdownFontColor_In;
            fonts[(int)EnumSign.Font_In_Displaythecountdown].FontHeight = DefaultSignModel.DisplaythecountdownFontHeight;
            
            // The list element uses IsDisplaylistString and ListString, names without the _In
            // suffix, even though its font slot is Font_In_Displaylist and its model font fields
            // end in _In.
            viewmodel.IsDisplaylistString = DefaultSignModel.IsDisplaylistString;
            viewmodel.ListString = DefaultSignModel.ListString;

            fonts[(int)EnumSign.Font_In_Displaylist]._FontFamily = DefaultSignModel.DisplaylistFontFamily_In;
            fonts[(int)EnumSign.Font_In_Displaylist]._FontStyle = DefaultSignModel.DisplaylistFontStyle_In;
            fonts[(int)EnumSign.Font_In_Displaylist]._FontSize = DefaultSignModel.DisplaylistFontSize_In;
            fonts[(int)EnumSign.Font_In_Displaylist].FontColor = DefaultSignModel.DisplaylistFontColor_In;
            fonts[(int)EnumSign.Font_In_Displaylist].FontHeight = DefaultSignModel.DisplaylistFontHeight;

            // From here the End group fills a second set of slots. Each End element reads model
            // fields with an _End suffix, such as TitleFontHeight_End. Start and result screens
            // therefore keep independent fonts even for the same kind of text, and editing one
            // group never changes the other.
            viewmodel.IsDisplayTitle_End = DefaultSignModel.IsDisplayTitle_End;
            viewmodel.TitleString_End = DefaultSignModel.TitleString_End;

            fonts[(int)EnumSign.Font_End_TitleString]._FontFamily = DefaultSignModel.TitleFontFamily_End;
            fonts[(int)EnumSign.Font_End_TitleString]._FontStyle = DefaultSignModel.TitleFontStyle_End;
            fonts[(int)EnumSign.Font_End_TitleString]._FontSize = DefaultSignModel.TitleFontSize_End;
            fonts[(int)EnumSign.Font_End_TitleString].FontColor = DefaultSignModel.TitleFontColor_End;
            fonts[(int)EnumSign.Font_End_TitleString].FontHeight = DefaultSignModel.TitleFontHeight_End;

            viewmodel.IsDisplayText_End = DefaultSignModel.IsDisplayText_End;
            viewmodel.TextInstead_End = DefaultSignModel.TextInstead_End;

            // The End text slot is Font_End_Text, but the model names its fonts
            // TextInstead..._End. The In text slot instead reads TextFont..._In fields.
            fonts[(int)EnumSign.Font_End_Text]._FontFamily = DefaultSignModel.TextInsteadFontFamily_End;
            fonts[(int)EnumSign.Font_End_Text]._FontStyle = DefaultSignModel.TextInsteadFontStyle_End;
            fonts[(int)EnumSign.Font_End_Text]._FontSize = DefaultSignModel.TextInsteadFontSize_End;
            fonts[(int)EnumSign.Font_End_Text].FontColor = DefaultSignModel.TextInsteadFontColor_End;
            fonts[(int)EnumSign.Font_End_Text].FontHeight = DefaultSignModel.TextInsteadFontHeight_End;
            
            viewmodel.IsDisplayNumberShouldBe_End = DefaultSignModel.IsDisplayNumberShouldBe_End;
            viewmodel.NumberShouldBeString_End = DefaultSignModel.NumberShouldBeString_End;

            fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontFamily = DefaultSignModel.NumberShouldBeFontFamily_End;
            fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontStyle = DefaultSignModel.NumberShouldBeFontStyle_End;
            fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontSize = DefaultSignModel.NumberShouldBeFontSize_End;
            fonts[(int)EnumSign.Font_End_NumberShouldBe].FontColor = DefaultSignModel.NumberShouldBeFontColor_End;
            fonts[(int)EnumSign.Font_End_NumberShouldBe].FontHeight = DefaultSignModel.NumberShouldBeFontHeight_End;

            viewmodel.IsDisplayArrivedNumber_End = DefaultSignModel.IsDisplayArrivedNumber_End;
            viewmodel.ArrivedNumberString_End = DefaultSignModel.ArrivedNumberString_End;

            fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontFamily = DefaultSignModel.ArrivedNumberFontFamily_End;
            fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontStyle = DefaultSignModel.ArrivedNumberFontStyle_End;
            fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontSize = DefaultSignModel.ArrivedNumberFontSize_End;
            fonts[(int)EnumSign.Font_End_ArrivedNumber].FontColor = DefaultSignModel.ArrivedNumberFontColor_End;
            fonts[(int)EnumSign.Font_End_ArrivedNumber].FontHeight = DefaultSignModel.ArrivedNumberFontHeight_End;

            viewmodel.IsDisplayNoArrivedNumber_End = DefaultSignModel.IsDisplayNoArrivedNumber_End;
            viewmodel.NoArrivedNumberString_End = DefaultSignModel.NoArrivedNumberString_End;

            fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontFamily = DefaultSignModel.NoArrivedNumberFontFamily_End;
            fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontStyle = DefaultSignModel.NoArrivedNumberFontStyle_End;
            fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontSize = DefaultSignModel.NoArrivedNumberFontSize_End;
            fonts[(int)EnumSign.Font_End_NoArrivedNumber].FontColor = DefaultSignModel.NoArrivedNumberFontColor_End;
            fonts[(int)EnumSign.Font_End_NoArrivedNumber].FontHeight = DefaultSignModel.NoArrivedNumberFontHeight_End;

            // Four Tongguolv-named values are copied straight across with no slot of their own;
            // the font block that follows belongs to Font_End_Tongguolvdtwb. SaveDefaultSign
            // copies them back without a cast or fallback, so each is stored exactly as the view
            // model holds it.
            viewmodel.Tongguolvsz = DefaultSignModel.Tongguolvsz;
            viewmodel.Xianshitongguolv = DefaultSignModel.Xianshitongguolv;
            viewmodel.Tongguolvdtwb = DefaultSignModel.Tongguolvdtwb;
            viewmodel.Tongguolv = DefaultSignModel.Tongguolv;

            fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontFamily = DefaultSignModel.TongguolvdtwbFontFamily_End;
            fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontStyle = DefaultSignModel.TongguolvdtwbFontStyle_End;
            fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontSize = DefaultSignModel.TongguolvdtwbFontSize_End;
            fonts[(int)EnumSign.Font_End_Tongguolvdtwb].FontColor = DefaultSignModel.TongguolvdtwbFontColor_End;
            fonts[(int)EnumSign.Font_End_Tongguolvdtwb].FontHeight = DefaultSignModel.TongguolvdtwbFontHeight_End;

            viewmodel.Tongguowenben = DefaultSignModel.Tongguowenben;
            // Butongguo on the view model pairs with SignTxtbutongguoStr on the model. This is the
            // one sign text whose names differ completely between the two sides, so a search by
            // name alone will not find its counterpart.
            viewmodel.Butongguo = DefaultSignModel.SignTxtbutongguoStr;

            fonts[(int)EnumSign.Font_End_Tongguowenben]._FontFamily = DefaultSignModel.TongguowenbenFontFamily_End;
            fonts[(int)EnumSign.Font_End_Tongguowenben]._FontStyle = DefaultSignModel.TongguowenbenFontStyle_End;
            fonts[(int)EnumSign.Font_End_Tongguowenben]._FontSize = DefaultSignModel.TongguowenbenFontSize_End;
            fonts[(int)EnumSign.Font_End_Tongguowenben].FontColor = DefaultSignModel.TongguowenbenFontColor_End;
            fonts[(int)EnumSign.Font_End_Tongguowenben].FontHeight = DefaultSignModel.TongguowenbenFontHeight_End;

            // Background settings for both groups. The model's ImageData and BackgroudColor feed
            // the view model's BJImages and BJYanse, and the same pairing holds for the _End
            // members. SaveDefaultSign reverses this pairing exactly.
            viewmodel.UseImage = DefaultSignModel.UseImage;
            viewmodel.BJImages = DefaultSignModel.ImageData;
            viewmodel.BJYanse = DefaultSignModel.BackgroudColor;
            viewmodel.UseImage_End = DefaultSignModel.UseImage_End;
            viewmodel.BJImages_End = DefaultSignModel.ImageData_End;
            viewmodel.BJYanse_End = DefaultSignModel.BackgroudColor_End;
        }

        /// <summary>
        /// Writes the view model and font slots back into DefaultSignModel and replaces the sign
        /// file. It edits the cached model in place, so after a save DefaultSignModel already
        /// matches the file and a later Use rereads the same values. It does not call
        /// ReadDefaultSign first, so it works from whatever the cache holds.
        /// </summary>
        public void SaveDefaultSign(SignSetModel viewmodel, UserFontViewModel[] fonts)
        {
            // When no Use or Read has run yet, the model is seeded from the embedded resource
            // rather than from the file. Any property this method does not assign then takes the
            // resource value and replaces what the existing file held for it.
            if (DefaultSignModel == null)
            {
                DefaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(Properties.Resources.DefaultSignJson);
            }
            // Numeric head settings fall back to 0 through ??, so an empty NumberShouldBe is
            // stored as 0. The display flags below use a plain (bool) cast instead and get no such
            // fallback, so they must hold a value when saved.
            DefaultSignModel.NumberShouldBe = viewmodel.NumberShouldBe ?? 0;
            DefaultSignModel.SignMinutes_In = viewmodel.SignMinutes_In ?? 0;
            DefaultSignModel.SignSecond_In = viewmodel.SignSecond_In ?? 0;
            DefaultSignModel.Alignment_In = viewmodel.Alignment_In ?? 0;

            // If IsDisplayTitle_In is a nullable bool with no value, this cast throws
            // InvalidOperationException before anything reaches the disk. The cached model then
            // holds the new values assigned so far and the old values for everything after this
            // point.
            DefaultSignModel.IsDisplayTitle_In = (bool)viewmodel.IsDisplayTitle_In;
            DefaultSignModel.TitleString_In = viewmodel.TitleString_In;

            // Font values are read from the same EnumSign slots that UseDefaultSign writes. This
            // keeps each text element's style aligned across a save followed by a load.
            DefaultSignModel.TitleFontFamily_In = fonts[(int)EnumSign.Font_In_TitleString]._FontFamily;
            DefaultSignModel.TitleFontStyle_In = fonts[(int)EnumSign.Font_In_TitleString]._FontStyle;
            DefaultSignModel.TitleFontSize_In = fonts[(int)EnumSign.Font_In_TitleString]._FontSize;
            DefaultSignModel.TitleFontColor_In = fonts[(int)EnumSign.Font_In_TitleString].FontColor;
            DefaultSignModel.TitleFontHeight = fonts[(int)EnumSign.Font_In_TitleString].FontHeight;

            DefaultSignModel.IsDisplayText_In = (bool)viewmodel.IsDisplayText_In;
            DefaultSignModel.TextInstead_In = viewmodel.TextInstead_In;

            DefaultSignModel.TextFontFamily_In = fonts[(int)EnumSign.Font_In_Text]._FontFamily;
            DefaultSignModel.TextFontStyle_In = fonts[(int)EnumSign.Font_In_Text]._FontStyle;
            DefaultSignModel.TextFontSize_In = fonts[(int)EnumSign.Font_In_Text]._FontSize;
            DefaultSignModel.TextFontColor_In = fonts[(int)EnumSign.Font_In_Text].FontColor;
            DefaultSignModel.TextFontHeight = fonts[(int)EnumSign.Font_In_Text].FontHeight;

            DefaultSignModel.IsDisplayNumberShouldBe_In = (bool)viewmodel.IsDisplayNumberShouldBe_In;
            // This is the reverse of the spelling pairing in UseDefaultSign: the view model's
            // NumberShouldBStringe_In is stored into the model's NumberShouldBeStringe_In.
            DefaultSignModel.NumberShouldBeStringe_In = viewmodel.NumberShouldBStringe_In;

            DefaultSignModel.NumberShouldBeFontFamily_In = fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontFamily;
            DefaultSignModel.NumberShouldBeFontStyle_In = fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontStyle;
            DefaultSignModel.NumberShouldBeFontSize_In = fonts[(int)EnumSign.Font_In_NumberShouldBe]._FontSize;
            DefaultSignModel.NumberShouldBeFontColor_In = fonts[(int)EnumSign.Font_In_NumberShouldBe].FontColor;
            DefaultSignModel.NumberShouldBeFontHeight = fonts[(int)EnumSign.Font_In_NumberShouldBe].FontHeight;

            DefaultSignModel.IsDisplayArrivedNumber_In = (bool)viewmodel.IsDisplayArrivedNumber_In;
            DefaultSignModel.ArrivedNumberString_In = viewmodel.ArrivedNumberString_In;

            DefaultSignModel.ArrivedNumberFontFamily_In = fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontFamily;
            DefaultSignModel.ArrivedNumberFontStyle_In = fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontStyle;
            DefaultSignModel.ArrivedNumberFontSize_In = fonts[(int)EnumSign.Font_In_ArrivedNumber]._FontSize;
            DefaultSignModel.ArrivedNumberFontColor_In = fonts[(int)EnumSign.Font_In_ArrivedNumber].FontColor;
            DefaultSignModel.ArrivedNumberFontHeight = fonts[(int)EnumSign.Font_In_ArrivedNumber].FontHeight;

            DefaultSignModel.IsDisplayNoArrivedNumber_In = (bool)viewmodel.IsDisplayNoArrivedNumber_In;
            DefaultSignModel.NoArrivedNumber_In = viewmodel.NoArrivedNumber_In;

            DefaultSignModel.NoArrivedNumberFontFamily_In = fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontFamily;
            DefaultSignModel.NoArrivedNumberFontStyle_In = fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontStyle;
            DefaultSignModel.NoArrivedNumberFontSize_In = fonts[(int)EnumSign.Font_In_NoArrivedNumber]._FontSize;
            DefaultSignModel.NoArrivedNumberFontColor_In = fonts[(int)EnumSign.Font_In_NoArrivedNumber].FontColor;
            DefaultSignModel.NoArrivedNumberFontHeight = fonts[(int)EnumSign.Font_In_NoArrivedNumber].FontHeight;

            // VenuelayoutModel is cast to bool here, though UseDefaultSign assigns the model value
            // directly. HuichangTuxingbili is copied unchanged in both directions.
            DefaultSignModel.VenuelayoutModel = (bool)viewmodel.VenuelayoutModel;
            DefaultSignModel.HuichangTuxingbili = viewmodel.HuichangTuxingbili;

            DefaultSignModel.IsDisplaythecountdown_In = (bool)viewmodel.IsDisplaythecountdown_In;
            DefaultSignModel.DisplaythecountdownFontFamily_In = fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontFamily;
            DefaultSignModel.DisplaythecountdownFontStyle_In = fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontStyle;
            DefaultSignModel.DisplaythecountdownFontSize_In = fonts[(int)EnumSign.Font_In_Displaythecountdown]._FontSize;
            DefaultSignModel.DisplaythecountdownFontColor_In = fonts[(int)EnumSign.Font_In_Displaythecountdown].FontColor;
            DefaultSignModel.DisplaythecountdownFontHeight = fonts[(int)EnumSign.Font_In_Displaythecountdown].FontHeight;

            DefaultSignModel.IsDisplaylistString = (bool)viewmodel.IsDisplaylistString;
            DefaultSignModel.ListString = viewmodel.ListString;

            DefaultSignModel.DisplaylistFontFamily_In = fonts[(int)EnumSign.Font_In_Displaylist]._FontFamily;
            DefaultSignModel.DisplaylistFontStyle_In = fonts[(int)EnumSign.Font_In_Displaylist]._FontStyle;
            DefaultSignModel.DisplaylistFontSize_In = fonts[(int)EnumSign.Font_In_Displaylist]._FontSize;
            DefaultSignModel.DisplaylistFontColor_In = fonts[(int)EnumSign.Font_In_Displaylist].FontColor;
            DefaultSignModel.DisplaylistFontHeight = fonts[(int)EnumSign.Font_In_Displaylist].FontHeight;

            // The End group is saved from the _End slots only, so values edited in the In slots
            // never leak into the result-screen defaults.
            DefaultSignModel.IsDisplayTitle_End = (bool)viewmodel.IsDisplayTitle_End;
            DefaultSignModel.TitleString_End = viewmodel.TitleString_End;

            DefaultSignModel.TitleFontFamily_End = fonts[(int)EnumSign.Font_End_TitleString]._FontFamily;
            DefaultSignModel.TitleFontStyle_End = fonts[(int)EnumSign.Font_End_TitleString]._FontStyle;
            DefaultSignModel.TitleFontSize_End = fonts[(int)EnumSign.Font_End_TitleString]._FontSize;
            DefaultSignModel.TitleFontColor_End = fonts[(int)EnumSign.Font_End_TitleString].FontColor;
            DefaultSignModel.TitleFontHeight_End = fonts[(int)EnumSign.Font_End_TitleString].FontHeight;

            DefaultSignModel.IsDisplayText_End = (bool)viewmodel.IsDisplayText_End;
            DefaultSignModel.TextInstead_End = viewmodel.TextInstead_End;

            DefaultSignModel.TextInsteadFontFamily_End = fonts[(int)EnumSign.Font_End_Text]._FontFamily;
            DefaultSignModel.TextInsteadFontStyle_End = fonts[(int)EnumSign.Font_End_Text]._FontStyle;
            DefaultSignModel.TextInsteadFontSize_End = fonts[(int)EnumSign.Font_End_Text]._FontSize;
            DefaultSignModel.TextInsteadFontColor_End = fonts[(int)EnumSign.Font_End_Text].FontColor;
            DefaultSignModel.TextInsteadFontHeight_End = fonts[(int)EnumSign.Font_End_Text].FontHeight;

            DefaultSignModel.IsDisplayNumberShouldBe_End = (bool)viewmodel.IsDisplayNumberShouldBe_End;
            DefaultSignModel.NumberShouldBeString_End = viewmodel.NumberShouldBeString_End;

            DefaultSignModel.NumberShouldBeFontFamily_End = fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontFamily;
            DefaultSignModel.NumberShouldBeFontStyle_End = fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontStyle;
            DefaultSignModel.NumberShouldBeFontSize_End = fonts[(int)EnumSign.Font_End_NumberShouldBe]._FontSize;
            DefaultSignModel.NumberShouldBeFontColor_End = fonts[(int)EnumSign.Font_End_NumberShouldBe].FontColor;
            DefaultSignModel.NumberShouldBeFontHeight_End = fonts[(int)EnumSign.Font_End_NumberShouldBe].FontHeight;

            DefaultSignModel.IsDisplayArrivedNumber_End = (bool)viewmodel.IsDisplayArrivedNumber_End;
            DefaultSignModel.ArrivedNumberString_End = viewmodel.ArrivedNumberString_End;

            DefaultSignModel.ArrivedNumberFontFamily_End = fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontFamily;
            DefaultSignModel.ArrivedNumberFontStyle_End = fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontStyle;
            DefaultSignModel.ArrivedNumberFontSize_End = fonts[(int)EnumSign.Font_End_ArrivedNumber]._FontSize;
            DefaultSignModel.ArrivedNumberFontColor_End = fonts[(int)EnumSign.Font_End_ArrivedNumber].FontColor;
            DefaultSignModel.ArrivedNumberFontHeight_End = fonts[(int)EnumSign.Font_End_ArrivedNumber].FontHeight;

            DefaultSignModel.IsDisplayNoArrivedNumber_End = (bool)viewmodel.IsDisplayNoArrivedNumber_End;
            DefaultSignModel.NoArrivedNumberString_End = viewmodel.NoArrivedNumberString_End;

            DefaultSignModel.NoArrivedNumberFontFamily_End = fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontFamily;
            DefaultSignModel.NoArrivedNumberFontStyle_End = fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontStyle;
            DefaultSignModel.NoArrivedNumberFontSize_End = fonts[(int)EnumSign.Font_End_NoArrivedNumber]._FontSize;
            DefaultSignModel.NoArrivedNumberFontColor_End = fonts[(int)EnumSign.Font_End_NoArrivedNumber].FontColor;
            DefaultSignModel.NoArrivedNumberFontHeight_End = fonts[(int)EnumSign.Font_End_NoArrivedNumber].FontHeight;

            // These four are copied without a cast or ?? fallback, unlike the flags around them.
            // Any value, including null where the types allow it, is stored as given.
            DefaultSignModel.Tongguolvsz = viewmodel.Tongguolvsz;
            DefaultSignModel.Xianshitongguolv = viewmodel.Xianshitongguolv;
            DefaultSignModel.Tongguolvdtwb = viewmodel.Tongguolvdtwb;
            DefaultSignModel.Tongguolv = viewmodel.Tongguolv;

            DefaultSignModel.TongguolvdtwbFontFamily_End = fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontFamily;
            DefaultSignModel.TongguolvdtwbFontStyle_End = fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontStyle;
            DefaultSignModel.TongguolvdtwbFontSize_End = fonts[(int)EnumSign.Font_End_Tongguolvdtwb]._FontSize;
            DefaultSignModel.TongguolvdtwbFontColor_End = fonts[(int)EnumSign.Font_End_Tongguolvdtwb].FontColor;
            DefaultSignModel.TongguolvdtwbFontHeight_End = fonts[(int)EnumSign.Font_End_Tongguolvdtwb].FontHeight;

            DefaultSignModel.Tongguowenben = viewmodel.Tongguowenben;
            // Stores the view model's Butongguo into SignTxtbutongguoStr, matching the load
            // direction.
            DefaultSignModel.SignTxtbutongguoStr = viewmodel.Butongguo;

            DefaultSignModel.TongguowenbenFontFamily_End = fonts[(int)EnumSign.Font_End_Tongguowenben]._FontFamily;
            DefaultSignModel.TongguowenbenFontStyle_End = fonts[(int)EnumSign.Font_End_Tongguowenben]._FontStyle;
            DefaultSignModel.TongguowenbenFontSize_End = fonts[(int)EnumSign.Font_End_Tongguowenben]._FontSize;
            DefaultSignModel.TongguowenbenFontColor_End = fonts[(int)EnumSign.Font_End_Tongguowenben].FontColor;
            DefaultSignModel.TongguowenbenFontHeight_End = fonts[(int)EnumSign.Font_End_Tongguowenben].FontHeight;

            DefaultSignModel.UseImage = viewmodel.UseImage;
            DefaultSignModel.ImageData = viewmodel.BJImages;
            DefaultSignModel.BackgroudColor = viewmodel.BJYanse;
            DefaultSignModel.UseImage_End = viewmodel.UseImage_End;
            DefaultSignModel.ImageData_End = viewmodel.BJImages_End;
            DefaultSignModel.BackgroudColor_End = viewmodel.BJYanse_End;
            // The folder is checked again here, not only at construction, because it may have been
            // removed since then. The check comes before File.Exists so that the delete and write
            // below have a directory to work in.
            CheckDirectoryExists();
            // An existing file is deleted and then written anew. If serialization or the write
            // throws after the delete, no sign file remains, and the next Use reseeds one from the
            // resource.
            if (File.Exists(SignPath))
            {
                File.Delete(SignPath);
            }
            // JsonHelper.GetJson serializes the whole model, including properties this method did
            // not assign. Those keep whatever values the cached model already held.
            string json = JsonHelper.GetJson(DefaultSignModel);
            File.WriteAllText(SignPath, json);
        }
        #endregion

        #region 民意表决
        
        /// <summary>
        /// Same loading scheme as ReadDefaultSign, using VotePath and the DefalutVoteJson resource.
        /// A missing file is seeded, the file is parsed, and a parse failure resets both the model
        /// and the file from the resource.
        /// </summary>
        private void ReadDefaultVoteViewModel()
        {
            CheckDirectoryExists();
            string viewModelJson;
            if (!File.Exists(VotePath))
            {
                DefaultVoteViewModel = JsonHelper.GetDeserializeObject<DefaultVoteViewModel>(Properties.Resources.DefalutVoteJson);
                string json = JsonHelper.GetJson(DefaultVoteViewModel);
                File.WriteAllText(VotePath, json);
            }
            // The file is read outside the try block, so only a parse failure triggers the reset.
            // An I/O error here propagates out of UseDefaultVoteViewModel.
            viewModelJson = File.ReadAllText(VotePath);
            try
            {
                DefaultVoteViewModel = JsonHelper.GetDeserializeObject<DefaultVoteViewModel>(viewModelJson);
            }
            catch (Exception)
            {
                DefaultVoteViewModel = JsonHelper.GetDeserializeObject<DefaultVoteViewModel>(Properties.Resources.DefalutVoteJson);
                string json = JsonHelper.GetJson(DefaultVoteViewModel);
                File.WriteAllText(VotePath, json);
            }
        }

        /// <summary>
        /// Reloads the vote defaults from disk and applies them. General options come first and
        /// have no font slot. Each text element after that sets a display flag, a text and five
        /// font properties on one EnumVote slot. The fonts array must cover every EnumVote index
        /// used here, or the call throws partway and leaves the view model partly updated.
        /// </summary>
        public void UseDefaultVoteViewModel(VoteViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            ReadDefaultVoteViewModel();
            // General vote options with no font slot. SaveDefaultVoteViewModel stores the numeric
            // ones with ?? fallbacks; for example, an unset PassRate is saved as 0f and returns as
            // 0 on the next load. Zancheng and Tuxingbili are saved exactly as they are.
            viewmodel.IsDirectVote = DefaultVoteViewModel.IsDirectVote;
            viewmodel.IsAutomaticDisplay = DefaultVoteViewModel.IsAutomaticDisplay;
            viewmodel.IsLasttime = DefaultVoteViewModel.IsLasttime;
            viewmodel.IsAnonymousVotes = DefaultVoteViewModel.IsAnonymousVotes;
            viewmodel.IsCheckBeforeVote = DefaultVoteViewModel.IsCheckBeforeVote;
            viewmodel.IsManualDisplay = DefaultVoteViewModel.IsManualDisplay;
            viewmodel.IsFirstTime = DefaultVoteViewModel.IsFirstTime;
            viewmodel.IsRealNameVotes = DefaultVoteViewModel.IsRealNameVotes;
            viewmodel.Calculation = DefaultVoteViewModel.Calculation;
            viewmodel.Zancheng = DefaultVoteViewModel.Zancheng;
            viewmodel.PassRate = DefaultVoteViewModel.PassRate;
            viewmodel.LimitMinutes = DefaultVoteViewModel.LimitMinutes;
            viewmodel.LimitSeconds = DefaultVoteViewModel.LimitSeconds;
            viewmodel.DisplayMode = DefaultVoteViewModel.DisplayMode;
            viewmodel.Tuxingbili = DefaultVoteViewModel.Tuxingbili;
            viewmodel.NumericalMode = DefaultVoteViewModel.NumericalMode;
            viewmodel.Alignment = DefaultVoteViewModel.Alignment;
            viewmodel.IsDownloadTitle = DefaultVoteViewModel.IsDownloadTitle;

            // The In group begins here. Its element order matches SaveDefaultVoteViewModel, which
            // reads back from the same EnumVote slots.
            viewmodel.IsDisplayTitle_In = DefaultVoteViewModel.IsDisplayTitle_In;
            viewmodel.TitleString_In = DefaultVoteViewModel.TitleString_In;
            fonts[(int)EnumVote.Font_In_TitleString]._FontFamily = DefaultVoteViewModel.TitleFontFamily_In;
            fonts[(int)EnumVote.Font_In_TitleString]._FontStyle = DefaultVoteViewModel.TitleFontStyle_In;
            fonts[(int)EnumVote.Font_In_TitleString]._FontSize = DefaultVoteViewModel.TitleFontSize_In;
            fonts[(int)EnumVote.Font_In_TitleString].FontColor = DefaultVoteViewModel.TitleFontColor_In;
            fonts[(int)EnumVote.Font_In_TitleString].FontHeight = DefaultVoteViewModel.TitleFontHeight_In;

            // The text element's fonts come from the TextInstead..._In model fields, while the
            // slot is Font_In_Text.
            viewmodel.IsDisplayText_In = DefaultVoteViewModel.IsDisplayText_In;
            viewmodel.TextInstead_In = DefaultVoteViewModel.TextInstead_In;
            fonts[(int)EnumVote.Font_In_Text]._FontFamily = DefaultVoteViewModel.TextInsteadFontFamily_In;
            fonts[(int)EnumVote.Font_In_Text]._FontStyle = DefaultVoteViewModel.TextInsteadFontStyle_In;
            fonts[(int)EnumVote.Font_In_Text]._FontSize = DefaultVoteViewModel.TextInsteadFontSize_In;
            fonts[(int)EnumVote.Font_In_Text].FontColor = DefaultVoteViewModel.TextInsteadFontColor_In;
            fonts[(int)EnumVote.Font_In_Text].FontHeight = DefaultVoteViewModel.TextInsteadFontHeight_In;

            // Vote-begin element for the In group. Its End counterpart keeps the VoteBegin names
            // for the flag and text but uses the Font_End_Vote slot and the Vote..._End font
            // fields.
            viewmodel.IsDisplayVoteBegin_In = DefaultVoteViewModel.IsDisplayVoteBegin_In;
            viewmodel.VoteBeginString_In = DefaultVoteViewModel.VoteBeginString_In;
            fonts[(int)EnumVote.Font_In_VoteBegin]._FontFamily = DefaultVoteViewModel.VoteBeginFontFamily_In;
            fonts[(int)EnumVote.Font_In_VoteBegin]._FontStyle = DefaultVoteViewModel.VoteBeginFontStyle_In;
            fonts[(int)EnumVote.Font_In_VoteBegin]._FontSize = DefaultVoteViewModel.VoteBeginFontSize_In;
            fonts[(int)EnumVote.Font_In_VoteBegin].FontColor = DefaultVoteViewModel.VoteBeginFontColor_In;
            fonts[(int)EnumVote.Font_In_VoteBegin].FontHeight = DefaultVoteViewModel.VoteBeginFontHeight_In;

            // Agree, oppose and abstention each get their own slot. The abstention names use a
            // lower-case a, as in IsDisplayabstention_In and Abstentionstring_In, and that
            // spelling must be kept when adding or editing a mapping.
            viewmodel.IsDisplayAgree_In = DefaultVoteViewModel.IsDisplayAgree_In;
            viewmodel.AgreeString_In = DefaultVoteViewModel.AgreeString_In;
            fonts[(int)EnumVote.Font_In_Agree]._FontFamily = DefaultVoteViewModel.AgreeFontFamily_In;
            fonts[(int)EnumVote.Font_In_Agree]._FontStyle = DefaultVoteViewModel.AgreeFontStyle_In;
            fonts[(int)EnumVote.Font_In_Agree]._FontSize = DefaultVoteViewModel.AgreeFontSize_In;
            fonts[(int)EnumVote.Font_In_Agree].FontColor = DefaultVoteViewModel.AgreeFontColor_In;
            fonts[(int)EnumVote.Font_In_Agree].FontHeight = DefaultVoteViewModel.AgreeFontHeight_In;

            viewmodel.IsDisplayOppose_In = DefaultVoteViewModel.IsDisplayOppose_In;
            viewmodel.OpposeString_In = DefaultVoteViewModel.OpposeString_In;
            fonts[(int)EnumVote.Font_In_Oppose]._FontFamily = DefaultVoteViewModel.OpposeFontFamily_In;
            fonts[(int)EnumVote.Font_In_Oppose]._FontStyle = DefaultVoteViewModel.OpposeFontStyle_In;
            fonts[(int)EnumVote.Font_In_Oppose]._FontSize = DefaultVoteViewModel.OpposeFontSize_In;
            fonts[(int)EnumVote.Font_In_Oppose].FontColor = DefaultVoteViewModel.OpposeFontColor_In;
            fonts[(int)EnumVote.Font_In_Oppose].FontHeight = DefaultVoteViewModel.OpposeFontHeight_In;

            viewmodel.IsDisplayabstention_In = DefaultVoteViewModel.IsDisplayabstention_In;
            viewmodel.Abstentionstring_In = DefaultVoteViewModel.Abstentionstring_In;
            fonts[(int)EnumVote.Font_In_Abstention]._FontFamily = DefaultVoteViewModel.AbstentionFontFamily_In;
            fonts[(int)EnumVote.Font_In_Abstention]._FontStyle = DefaultVoteViewModel.AbstentionFontStyle_In;
            fonts[(int)EnumVote.Font_In_Abstention]._FontSize = DefaultVoteViewModel.AbstentionFontSize_In;
            fonts[(int)EnumVote.Font_In_Abstention].FontColor = DefaultVoteViewModel.AbstentionFontColor_In;
            fonts[(int)EnumVote.Font_In_Abstention].FontHeight = DefaultVoteViewModel.AbstentionFontHeight_In;

            // The venue layout values sit between the text elements but have no slot. On save,
            // VenuelayoutModel is cast to bool.
            viewmodel.VenuelayoutModel = DefaultVoteViewModel.VenuelayoutModel;
            viewmodel.HuichangTuxingbili = DefaultVoteViewModel.HuichangTuxingbili;

            // Voted and unvoted counts each have a flag, a text and a slot, following the same
            // five-property font pattern as the other elements.
            viewmodel.IsDisplayvotednumber_In = DefaultVoteViewModel.IsDisplayvotednumber_In;
            viewmodel.Votednumberstring_In = DefaultVoteViewModel.Votednumberstring_In;
            fonts[(int)EnumVote.Font_In_Votednumber]._FontFamily = DefaultVoteViewModel.VotednumberFontFamily_In;
            fonts[(int)EnumVote.Font_In_Votednumber]._FontStyle = DefaultVoteViewModel.VotednumberFontStyle_In;
            fonts[(int)EnumVote.Font_In_Votednumber]._FontSize = DefaultVoteViewModel.VotednumberFontSize_In;
            fonts[(int)EnumVote.Font_In_Votednumber].FontColor = DefaultVoteViewModel.VotednumberFontColor_In;
            fonts[(int)EnumVote.Font_In_Votednumber].FontHeight = DefaultVoteViewModel.VotednumberFontHeight_In;

            viewmodel.IsDisplayunvotednumber_In = DefaultVoteViewModel.IsDisplayunvotednumber_In;
            viewmodel.Unvotednumberstring_In = DefaultVoteViewModel.Unvotednumberstring_In;
            fonts[(int)EnumVote.Font_In_Unvotednumber]._FontFamily = DefaultVoteViewModel.UnvotednumberFontFamily_In;
            fonts[(int)EnumVote.Font_In_Unvotednumber]._FontStyle = DefaultVoteViewModel.UnvotednumberFontStyle_In;
            fonts[(int)EnumVote.Font_In_Unvotednumber]._FontSize = DefaultVoteViewModel.UnvotednumberFontSize_In;
            fonts[(int)EnumVote.Font_In_Unvotednumber].FontColor = DefaultVoteViewModel.UnvotednumberFontColor_In;
            fonts[(int)EnumVote.Font_In_Unvotednumber].FontHeight = DefaultVoteViewModel.UnvotednumberFontHeight_In;

            // The countdown has a flag and a font slot but no text value, as in the other modes.
            viewmodel.IsDisplaythecountdown_In = DefaultVoteViewModel.IsDisplaythecountdown_In;
            fonts[(int)EnumVote.Font_In_Thecountdown]._FontFamily = DefaultVoteViewModel.ThecountdownFontFamily_In;
            fonts[(int)EnumVote.Font_In_Thecountdown]._FontStyle = DefaultVoteViewModel.ThecountdownFontStyle_In;
            fonts[(int)EnumVote.Font_In_Thecountdown]._FontSize = DefaultVoteViewModel.ThecountdownFontSize_In;
            fonts[(int)EnumVote.Font_In_Thecountdown].FontColor = DefaultVoteViewModel.ThecountdownFontColor_In;
            fonts[(int)EnumVote.Font_In_Thecountdown].FontHeight = DefaultVoteViewModel.ThecountdownFontHeight_In;


            // The result screen title has its own slot, Font_End_TitleString.
            viewmodel.IsDisplayTitle_End = DefaultVoteViewModel.IsDisplayTitle_End;
            viewmodel.TitleString_End = DefaultVoteViewModel.TitleString_End;
            fonts[(int)EnumVote.Font_End_TitleString]._FontFamily = DefaultVoteViewModel.TitleFontFamily_End;
            fonts[(int)EnumVote.Font_End_TitleString]._FontStyle = DefaultVoteViewModel.TitleFontStyle_End;
            fonts[(int)EnumVote.Font_End_TitleString]._FontSize = DefaultVoteViewModel.TitleFontSize_End;
            fonts[(int)EnumVote.Font_End_TitleString].FontColor = DefaultVoteViewModel.TitleFontColor_End;
            fonts[(int)EnumVote.Font_End_TitleString].FontHeight = DefaultVoteViewModel.TitleFontHeight_End;

            viewmodel.IsDisplayText_End = DefaultVoteViewModel.IsDisplayText_End;
            viewmodel.TextInstead_End = DefaultVoteViewModel.TextInstead_End;
            fonts[(int)EnumVote.Font_End_Text]._FontFamily = DefaultVoteViewModel.TextInsteadFontFamily_End;
            fonts[(int)EnumVote.Font_End_Text]._FontStyle = DefaultVoteViewModel.TextInsteadFontStyle_End;
            fonts[(int)EnumVote.Font_End_Text]._FontSize = DefaultVoteViewModel.TextInsteadFontSize_End;
            fonts[(int)EnumVote.Font_End_Text].FontColor = DefaultVoteViewModel.TextInsteadFontColor_End;
            fonts[(int)EnumVote.Font_End_Text].FontHeight = DefaultVoteViewModel.TextInsteadFontHeight_End;


            // The VoteBegin_End flag and text pair with the Font_End_Vote slot, whose model fields
            // are named VoteFontFamily_End and so on rather than VoteBegin..._End.
            viewmodel.IsDisplayVoteBegin_End = DefaultVoteViewModel.IsDisplayVoteBegin_End;
            viewmodel.VoteBeginString_End = DefaultVoteViewModel.VoteBeginString_End;
            fonts[(int)EnumVote.Font_End_Vote]._FontFamily = DefaultVoteViewModel.VoteFontFamily_End;
            fonts[(int)EnumVote.Font_End_Vote]._FontStyle = DefaultVoteViewModel.VoteFontStyle_End;
            fonts[(int)EnumVote.Font_End_Vote]._FontSize = DefaultVoteViewModel.VoteFontSize_End;
            fonts[(int)EnumVote.Font_End_Vote].FontColor = DefaultVoteViewModel.VoteFontColor_End;
            fonts[(int)EnumVote.Font_End_Vote].FontHeight = DefaultVoteViewModel.VoteFontHeight_End;

            viewmodel.IsDisplayAgree_End = DefaultVoteViewModel.IsDisplayAgree_End;
            viewmodel.AgreeString_End = DefaultVoteViewModel.AgreeString_End;
            fonts[(int)EnumVote.Font_End_Agree]._FontFamily = DefaultVoteViewModel.AgreeFontFamily_End;
            fonts[(int)EnumVote.Font_End_Agree]._FontStyle = DefaultVoteViewModel.AgreeFontStyle_End;
            fonts[(int)EnumVote.Font_End_Agree]._FontSize = DefaultVoteViewModel.AgreeFontSize_End;
            fonts[(int)EnumVote.Font_End_Agree].FontColor = DefaultVoteViewModel.AgreeFontColor_End;
            fonts[(int)EnumVote.Font_End_Agree].FontHeight = DefaultVoteViewModel.AgreeFontHeight_End;

            viewmodel.IsDisplayOppose_End = DefaultVoteViewModel.IsDisplayOppose_End;
            viewmodel.OpposeString_End = DefaultVoteViewModel.OpposeString_End;
            fonts[(int)EnumVote.Font_End_Oppose]._FontFamily = DefaultVoteViewModel.OpposeFontFamily_End;
            fonts[(int)EnumVote.Font_End_Oppose]._FontStyle = DefaultVoteViewModel.OpposeFontStyle_End;
            fonts[(int)EnumVote.Font_End_Oppose]._FontSize = DefaultVoteViewModel.OpposeFontSize_End;
            fonts[(int)EnumVote.Font_End_Oppose].FontColor = DefaultVoteViewModel.OpposeFontColor_End;
            fonts[(int)EnumVote.Font_End_Oppose].FontHeight = DefaultVoteViewModel.OpposeFontHeight_End;

            viewmodel.IsDisplayabstention_End = DefaultVoteViewModel.IsDisplayabstention_End;
            viewmodel.Abstentionstring_End = DefaultVoteViewModel.Abstentionstring_End;
            fonts[(int)EnumVote.Font_End_Abstention]._FontFamily = DefaultVoteViewModel.AbstentionFontFamily_End;
            fonts[(int)EnumVote.Font_End_Abstention]._FontStyle = DefaultVoteViewModel.AbstentionFontStyle_End;
            fonts[(int)EnumVote.Font_End_Abstention]._FontSize = DefaultVoteViewModel.AbstentionFontSize_End;
            fonts[(int)EnumVote.Font_End_Abstention].FontColor = DefaultVoteViewModel.AbstentionFontColor_End;
            fonts[(int)EnumVote.Font_End_Abstention].FontHeight = DefaultVoteViewModel.AbstentionFontHeight_End;

            // The veto element uses IsDisplayVeto and VetoStr with no _End suffix, yet its fonts
            // come from the ..._End fields through Font_End_VetoStr.
            viewmodel.IsDisplayVeto = DefaultVoteViewModel.IsDisplayVeto;
            viewmodel.VetoStr = DefaultVoteViewModel.VetoStr;
            fonts[(int)EnumVote.Font_End_VetoStr]._FontFamily = DefaultVoteViewModel.VetoStrFontFamily_End;
            fonts[(int)EnumVote.Font_End_VetoStr]._FontStyle = DefaultVoteViewModel.VetoStrFontStyle_End;
            fonts[(int)EnumVote.Font_End_VetoStr]._FontSize = DefaultVoteViewModel.VetoStrFontSize_End;
            fonts[(int)EnumVote.Font_End_VetoStr].FontColor = DefaultVoteViewModel.VetoStrFontColor_End;
            fonts[(int)EnumVote.Font_End_VetoStr].FontHeight = DefaultVoteViewModel.VetoStrFontHeight_End;

            // Tongguolv, Toupiaozs and Shifoutg are flags paired with texts. On save each flag is
            // cast to bool, so each needs a value at that point.
            viewmodel.Tongguolv = DefaultVoteViewModel.Tongguolv;
            viewmodel.Tongguolvstring  = DefaultVoteViewModel.Tongguolvstring;
            fonts[(int)EnumVote.Font_End_TongguolvString]._FontFamily = DefaultVoteViewModel.TongguolvFontFamily_End;
            fonts[(int)EnumVote.Font_End_TongguolvString]._FontStyle = DefaultVoteViewModel.TongguolvFontStyle_End;
            fonts[(int)EnumVote.Font_End_TongguolvString]._FontSize = DefaultVoteViewModel.TongguolvFontSize_End;
            fonts[(int)EnumVote.Font_End_TongguolvString].FontColor = DefaultVoteViewModel.TongguolvFontColor_End;
            fonts[(int)EnumVote.Font_End_TongguolvString].FontHeight = DefaultVoteViewModel.TongguolvFontHeight_End;

            viewmodel.Toupiaozs = DefaultVoteViewModel.Toupiaozs;
            viewmodel.Toupiaozsstring = DefaultVoteViewModel.Toupiaozsstring;
            fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontFamily = DefaultVoteViewModel.ToupiaozsFontFamily_End;
            fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontStyle = DefaultVoteViewModel.ToupiaozsFontStyle_End;
            fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontSize = DefaultVoteViewModel.ToupiaozsFontSize_End;
            fonts[(int)EnumVote.Font_End_ToupiaozsString].FontColor = DefaultVoteViewModel.ToupiaozsFontColor_End;
            fonts[(int)EnumVote.Font_End_ToupiaozsString].FontHeight = DefaultVoteViewModel.ToupiaozsFontHeight_End;
            
            // Two texts, Shifoutgstring and Butongguostring, share the single
            // Font_End_ShowResultString slot, so these defaults cannot give them separate fonts.
            viewmodel.Shifoutg = DefaultVoteViewModel.Shifoutg;
            viewmodel.Shifoutgstring = DefaultVoteViewModel.Shifoutgstring;
            viewmodel.Butongguostring = DefaultVoteViewModel.Butongguostring;

            fonts[(int)EnumVote.Font_End_ShowResultString]._FontFamily = DefaultVoteViewModel.ShowResultFontFamily_End;
            fonts[(int)EnumVote.Font_End_ShowResultString]._FontStyle = DefaultVoteViewModel.ShowResultFontStyle_End;
            fonts[(int)EnumVote.Font_End_ShowResultString]._FontSize = DefaultVoteViewModel.ShowResultFontSize_End;
            fonts[(int)EnumVote.Font_End_ShowResultString].FontColor = DefaultVoteViewModel.ShowResultFontColor_End;
            fonts[(int)EnumVote.Font_End_ShowResultString].FontHeight = DefaultVoteViewModel.ShowResultFontHeight_End;

            // Background image switch, image data and colour for both groups. These are taken from
            // ImageData and BackgroudColor and their _End forms.
            viewmodel.UseImage = DefaultVoteViewModel.UseImage;
            viewmodel.BJImages = DefaultVoteViewModel.ImageData;
            viewmodel.BJYanse = DefaultVoteViewModel.BackgroudColor;
            viewmodel.UseImage_End = DefaultVoteViewModel.UseImage_End;
            viewmodel.BJImages_End = DefaultVoteViewModel.ImageData_End;
            viewmodel.BJYanse_End = DefaultVoteViewModel.BackgroudColor_End;
        }

        /// <summary>
        /// Mirror of UseDefaultVoteViewModel. It seeds DefaultVoteViewModel from the resource if
        /// nothing is cached, copies every value back from the view model and fonts, then deletes
        /// and rewrites VotePath.
        /// </summary>
        public void SaveDefaultVoteViewModel(VoteViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            if (DefaultVoteViewModel == null)
            {
                DefaultVoteViewModel = JsonHelper.GetDeserializeObject<DefaultVoteViewModel>(Properties.Resources.DefalutVoteJson);
            }
            // Each general flag goes through a (bool) cast, so none of them falls back to false
            // here. The numeric options after them use ?? with 0 or 0f instead.
            DefaultVoteViewModel.IsDirectVote = (bool)viewmodel.IsDirectVote;
            DefaultVoteViewModel.IsAutomaticDisplay = (bool)viewmodel.IsAutomaticDisplay;
            DefaultVoteViewModel.IsLasttime = (bool)viewmodel.IsLasttime;
            DefaultVoteViewModel.IsAnonymousVotes = (bool)viewmodel.IsAnonymousVotes;
            DefaultVoteViewModel.IsCheckBeforeVote = (bool)viewmodel.IsCheckBeforeVote;
            DefaultVoteViewModel.IsManualDisplay = (bool)viewmodel.IsManualDisplay;
            DefaultVoteViewModel.IsFirstTime = (bool)viewmodel.IsFirstTime;
            DefaultVoteViewModel.IsRealNameVotes = (bool)viewmodel.IsRealNameVotes;
            DefaultVoteViewModel.Calculation = viewmodel.Calculation ?? 0;
            // Zancheng is copied without a fallback, so whatever it holds, including null where
            // the types allow, reaches the file.
            DefaultVoteViewModel.Zancheng = viewmodel.Zancheng;
            // PassRate falls back to 0f, a float literal. An empty pass rate is therefore saved
            // and later reloaded as 0.
            DefaultVoteViewModel.PassRate = viewmodel.PassRate ?? 0f;
            DefaultVoteViewModel.LimitMinutes = viewmodel.LimitMinutes ?? 0;
            DefaultVoteViewModel.LimitSeconds = viewmodel.LimitSeconds ?? 0;
            DefaultVoteViewModel.DisplayMode = viewmodel.DisplayMode ?? 0;
            DefaultVoteViewModel.Tuxingbili = viewmodel.Tuxingbili;
            DefaultVoteViewModel.NumericalMode = viewmodel.NumericalMode ?? 0;
            DefaultVoteViewModel.Alignment = viewmodel.Alignment ?? 0;
            DefaultVoteViewModel.IsDownloadTitle = (bool)viewmodel.IsDownloadTitle;

            // The In group is saved from the same EnumVote slots that the load writes, in the same
            // order.
            DefaultVoteViewModel.IsDisplayTitle_In = (bool)viewmodel.IsDisplayTitle_In;
            DefaultVoteViewModel.TitleString_In = viewmodel.TitleString_In;
            DefaultVoteViewModel.TitleFontFamily_In = fonts[(int)EnumVote.Font_In_TitleString]._FontFamily;
            DefaultVoteViewModel.TitleFontStyle_In = fonts[(int)EnumVote.Font_In_TitleString]._FontStyle;
            DefaultVoteViewModel.TitleFontSize_In = fonts[(int)EnumVote.Font_In_TitleString]._FontSize;
            DefaultVoteViewModel.TitleFontColor_In = fonts[(int)EnumVote.Font_In_TitleString].FontColor;
            DefaultVoteViewModel.TitleFontHeight_In = fonts[(int)EnumVote.Font_In_TitleString].FontHeight;

            DefaultVoteViewModel.IsDisplayText_In = (bool)viewmodel.IsDisplayText_In;
            DefaultVoteViewModel.TextInstead_In = viewmodel.TextInstead_In;
            DefaultVoteViewModel.TextInsteadFontFamily_In = fonts[(int)EnumVote.Font_In_Text]._FontFamily;
            DefaultVoteViewModel.TextInsteadFontStyle_In = fonts[(int)EnumVote.Font_In_Text]._FontStyle;
            DefaultVoteViewModel.TextInsteadFontSize_In = fonts[(int)EnumVote.Font_In_Text]._FontSize;
            DefaultVoteViewModel.TextInsteadFontColor_In = fonts[(int)EnumVote.Font_In_Text].FontColor;
            DefaultVoteViewModel.TextInsteadFontHeight_In = fonts[(int)EnumVote.Font_In_Text].FontHeight;

            DefaultVoteViewModel.IsDisplayVoteBegin_In = (bool)viewmodel.IsDisplayVoteBegin_In;
            DefaultVoteViewModel.VoteBeginString_In = viewmodel.VoteBeginString_In;
            DefaultVoteViewModel.VoteBeginFontFamily_In = fonts[(int)EnumVote.Font_In_VoteBegin]._FontFamily;
            DefaultVoteViewModel.VoteBeginFontStyle_In = fonts[(int)EnumVote.Font_In_VoteBegin]._FontStyle;
            DefaultVoteViewModel.VoteBeginFontSize_In = fonts[(int)EnumVote.Font_In_VoteBegin]._FontSize;
            DefaultVoteViewModel.VoteBeginFontColor_In = fonts[(int)EnumVote.Font_In_VoteBegin].FontColor;
            DefaultVoteViewModel.VoteBeginFontHeight_In = fonts[(int)EnumVote.Font_In_VoteBegin].FontHeight;

            DefaultVoteViewModel.IsDisplayAgree_In = (bool)viewmodel.IsDisplayAgree_In;
            DefaultVoteViewModel.AgreeString_In = viewmodel.AgreeString_In;
            DefaultVoteViewModel.AgreeFontFamily_In = fonts[(int)EnumVote.Font_In_Agree]._FontFamily;
            DefaultVoteViewModel.AgreeFontStyle_In = fonts[(int)EnumVote.Font_In_Agree]._FontStyle;
            DefaultVoteViewModel.AgreeFontSize_In = fonts[(int)EnumVote.Font_In_Agree]._FontSize;
            DefaultVoteViewModel.AgreeFontColor_In = fonts[(int)EnumVote.Font_In_Agree].FontColor;
            DefaultVoteViewModel.AgreeFontHeight_In = fonts[(int)EnumVote.Font_In_Agree].FontHeight;

            DefaultVoteViewModel.IsDisplayOppose_In = (bool)viewmodel.IsDisplayOppose_In;
            DefaultVoteViewModel.OpposeString_In = viewmodel.OpposeString_In;
            DefaultVoteViewModel.OpposeFontFamily_In = fonts[(int)EnumVote.Font_In_Oppose]._FontFamily;
            DefaultVoteViewModel.OpposeFontStyle_In = fonts[(int)EnumVote.Font_In_Oppose]._FontStyle;
            DefaultVoteViewModel.OpposeFontSize_In = fonts[(int)EnumVote.Font_In_Oppose]._FontSize;
            DefaultVoteViewModel.OpposeFontColor_In = fonts[(int)EnumVote.Font_In_Oppose].FontColor;
            DefaultVoteViewModel.OpposeFontHeight_In = fonts[(int)EnumVote.Font_In_Oppose].FontHeight;

            DefaultVoteViewModel.IsDisplayabstention_In = (bool)viewmodel.IsDisplayabstention_In;
            DefaultVoteViewModel.Abstentionstring_In = viewmodel.Abstentionstring_In;
            DefaultVoteViewModel.AbstentionFontFamily_In = fonts[(int)EnumVote.Font_In_Abstention]._FontFamily;
            DefaultVoteViewModel.AbstentionFontStyle_In = fonts[(int)EnumVote.Font_In_Abstention]._FontStyle;
            DefaultVoteViewModel.AbstentionFontSize_In = fonts[(int)EnumVote.Font_In_Abstention]._FontSize;
            DefaultVoteViewModel.AbstentionFontColor_In = fonts[(int)EnumVote.Font_In_Abstention].FontColor;
            DefaultVoteViewModel.AbstentionFontHeight_In = fonts[(int)EnumVote.Font_In_Abstention].FontHeight;

            // VenuelayoutModel is cast to bool, while HuichangTuxingbili is copied unchanged.
            DefaultVoteViewModel.VenuelayoutModel = (bool)viewmodel.VenuelayoutModel;
            DefaultVoteViewModel.HuichangTuxingbili = viewmodel.HuichangTuxingbili;

            DefaultVoteViewModel.IsDisplayvotednumber_In = (bool)viewmodel.IsDisplayvotednumber_In;
            DefaultVoteViewModel.Votednumberstring_In = viewmodel.Votednumberstring_In;
            DefaultVoteViewModel.VotednumberFontFamily_In = fonts[(int)EnumVote.Font_In_Votednumber]._FontFamily;
            DefaultVoteViewModel.VotednumberFontStyle_In = fonts[(int)EnumVote.Font_In_Votednumber]._FontStyle;
            DefaultVoteViewModel.VotednumberFontSize_In = fonts[(int)EnumVote.Font_In_Votednumber]._FontSize;
            DefaultVoteViewModel.VotednumberFontColor_In = fonts[(int)EnumVote.Font_In_Votednumber].FontColor;
            DefaultVoteViewModel.VotednumberFontHeight_In = fonts[(int)EnumVote.Font_In_Votednumber].FontHeight;

            DefaultVoteViewModel.IsDisplayunvotednumber_In = (bool)viewmodel.IsDisplayunvotednumber_In;
            DefaultVoteViewModel.Unvotednumberstring_In = viewmodel.Unvotednumberstring_In;
            DefaultVoteViewModel.UnvotednumberFontFamily_In = fonts[(int)EnumVote.Font_In_Unvotednumber]._FontFamily;
            DefaultVoteViewModel.UnvotednumberFontStyle_In = fonts[(int)EnumVote.Font_In_Unvotednumber]._FontStyle;
            DefaultVoteViewModel.UnvotednumberFontSize_In = fonts[(int)EnumVote.Font_In_Unvotednumber]._FontSize;
            DefaultVoteViewModel.UnvotednumberFontColor_In = fonts[(int)EnumVote.Font_In_Unvotednumber].FontColor;
            DefaultVoteViewModel.UnvotednumberFontHeight_In = fonts[(int)EnumVote.Font_In_Unvotednumber].FontHeight;

            DefaultVoteViewModel.IsDisplaythecountdown_In = (bool)viewmodel.IsDisplaythecountdown_In;
            DefaultVoteViewModel.ThecountdownFontFamily_In = fonts[(int)EnumVote.Font_In_Thecountdown]._FontFamily;
            DefaultVoteViewModel.ThecountdownFontStyle_In = fonts[(int)EnumVote.Font_In_Thecountdown]._FontStyle;
            DefaultVoteViewModel.ThecountdownFontSize_In = fonts[(int)EnumVote.Font_In_Thecountdown]._FontSize;
            DefaultVoteViewModel.ThecountdownFontColor_In = fonts[(int)EnumVote.Font_In_Thecountdown].FontColor;
            DefaultVoteViewModel.ThecountdownFontHeight_In = fonts[(int)EnumVote.Font_In_Thecountdown].FontHeight;

            // The result title is saved from its own slot, Font_End_TitleString.
            DefaultVoteViewModel.IsDisplayTitle_End = (bool)viewmodel.IsDisplayTitle_End;
            DefaultVoteViewModel.TitleString_End = viewmodel.TitleString_End;
            DefaultVoteViewModel.TitleFontFamily_End = fonts[(int)EnumVote.Font_End_TitleString]._FontFamily;
            DefaultVoteViewModel.TitleFontStyle_End = fonts[(int)EnumVote.Font_End_TitleString]._FontStyle;
            DefaultVoteViewModel.TitleFontSize_End = fonts[(int)EnumVote.Font_End_TitleString]._FontSize;
            DefaultVoteViewModel.TitleFontColor_End = fonts[(int)EnumVote.Font_End_TitleString].FontColor;
            DefaultVoteViewModel.TitleFontHeight_End = fonts[(int)EnumVote.Font_End_TitleString].FontHeight;

            DefaultVoteViewModel.IsDisplayText_End = (bool)viewmodel.IsDisplayText_End;
            DefaultVoteViewModel.TextInstead_End = viewmodel.TextInstead_End;
            DefaultVoteViewModel.TextInsteadFontFamily_End = fonts[(int)EnumVote.Font_End_Text]._FontFamily;
            DefaultVoteViewModel.TextInsteadFontStyle_End = fonts[(int)EnumVote.Font_End_Text]._FontStyle;
            DefaultVoteViewModel.TextInsteadFontSize_End = fonts[(int)EnumVote.Font_End_Text]._FontSize;
            DefaultVoteViewModel.TextInsteadFontColor_End = fonts[(int)EnumVote.Font_End_Text].FontColor;
            DefaultVoteViewModel.TextInsteadFontHeight_End = fonts[(int)EnumVote.Font_End_Text].FontHeight;


            // The VoteBegin_End flag and text are saved alongside the Font_End_Vote slot, matching
            // the pairing used on load.
            DefaultVoteViewModel.IsDisplayVoteBegin_End = (bool)viewmodel.IsDisplayVoteBegin_End;
            DefaultVoteViewModel.VoteBeginString_End = viewmodel.VoteBeginString_End;
            DefaultVoteViewModel.VoteFontFamily_End = fonts[(int)EnumVote.Font_End_Vote]._FontFamily;
            DefaultVoteViewModel.VoteFontStyle_End = fonts[(int)EnumVote.Font_End_Vote]._FontStyle;
            DefaultVoteViewModel.VoteFontSize_End = fonts[(int)EnumVote.Font_End_Vote]._FontSize;
            DefaultVoteViewModel.VoteFontColor_End = fonts[(int)EnumVote.Font_End_Vote].FontColor;
            DefaultVoteViewModel.VoteFontHeight_End = fonts[(int)EnumVote.Font_End_Vote].FontHeight;

            DefaultVoteViewModel.IsDisplayAgree_End = (bool)viewmodel.IsDisplayAgree_End;
            DefaultVoteViewModel.AgreeString_End = viewmodel.AgreeString_End;
            DefaultVoteViewModel.AgreeFontFamily_End = fonts[(int)EnumVote.Font_End_Agree]._FontFamily;
            DefaultVoteViewModel.AgreeFontStyle_End = fonts[(int)EnumVote.Font_End_Agree]._FontStyle;
            DefaultVoteViewModel.AgreeFontSize_End = fonts[(int)EnumVote.Font_End_Agree]._FontSize;
            DefaultVoteViewModel.AgreeFontColor_End = fonts[(int)EnumVote.Font_End_Agree].FontColor;
            DefaultVoteViewModel.AgreeFontHeight_End = fonts[(int)EnumVote.Font_End_Agree].FontHeight;

            DefaultVoteViewModel.IsDisplayOppose_End = (bool)viewmodel.IsDisplayOppose_End;
            DefaultVoteViewModel.OpposeString_End = viewmodel.OpposeString_End;
            DefaultVoteViewModel.OpposeFontFamily_End = fonts[(int)EnumVote.Font_End_Oppose]._FontFamily;
            DefaultVoteViewModel.OpposeFontStyle_End = fonts[(int)EnumVote.Font_End_Oppose]._FontStyle;
            DefaultVoteViewModel.OpposeFontSize_End = fonts[(int)EnumVote.Font_End_Oppose]._FontSize;
            DefaultVoteViewModel.OpposeFontColor_End = fonts[(int)EnumVote.Font_End_Oppose].FontColor;
            DefaultVoteViewModel.OpposeFontHeight_End = fonts[(int)EnumVote.Font_End_Oppose].FontHeight;

            DefaultVoteViewModel.IsDisplayabstention_End = (bool)viewmodel.IsDisplayabstention_End;
            DefaultVoteViewModel.Abstentionstring_End = viewmodel.Abstentionstring_End;
            DefaultVoteViewModel.AbstentionFontFamily_End = fonts[(int)EnumVote.Font_End_Abstention]._FontFamily;
            DefaultVoteViewModel.AbstentionFontStyle_End = fonts[(int)EnumVote.Font_End_Abstention]._FontStyle;
            DefaultVoteViewModel.AbstentionFontSize_End = fonts[(int)EnumVote.Font_End_Abstention]._FontSize;
            DefaultVoteViewModel.AbstentionFontColor_End = fonts[(int)EnumVote.Font_End_Abstention].FontColor;
            DefaultVoteViewModel.AbstentionFontHeight_End = fonts[(int)EnumVote.Font_End_Abstention].FontHeight;

            // The veto flag is cast to bool, while the veto text and the End fonts are copied as
            // they are.
            DefaultVoteViewModel.IsDisplayVeto = (bool)viewmodel.IsDisplayVeto;
            DefaultVoteViewModel.VetoStr = viewmodel.VetoStr;
            DefaultVoteViewModel.VetoStrFontFamily_End = fonts[(int)EnumVote.Font_End_VetoStr]._FontFamily;
            DefaultVoteViewModel.VetoStrFontStyle_End = fonts[(int)EnumVote.Font_End_VetoStr]._FontStyle;
            DefaultVoteViewModel.VetoStrFontSize_End = fonts[(int)EnumVote.Font_End_VetoStr]._FontSize;
            DefaultVoteViewModel.VetoStrFontColor_End = fonts[(int)EnumVote.Font_End_VetoStr].FontColor;
            DefaultVoteViewModel.VetoStrFontHeight_End = fonts[(int)EnumVote.Font_End_VetoStr].FontHeight;

            // Tongguolv and its sibling flags are cast to bool on save, while the load assigns the
            // model values directly.
            DefaultVoteViewModel.Tongguolv = (bool)viewmodel.Tongguolv;
            DefaultVoteViewModel.Tongguolvstring = viewmodel.Tongguolvstring;
            DefaultVoteViewModel.TongguolvFontFamily_End = fonts[(int)EnumVote.Font_End_TongguolvString]._FontFamily;
            DefaultVoteViewModel.TongguolvFontStyle_End = fonts[(int)EnumVote.Font_End_TongguolvString]._FontStyle;
            DefaultVoteViewModel.TongguolvFontSize_End = fonts[(int)EnumVote.Font_End_TongguolvString]._FontSize;
            DefaultVoteViewModel.TongguolvFontColor_End = fonts[(int)EnumVote.Font_End_TongguolvString].FontColor;
            DefaultVoteViewModel.TongguolvFontHeight_End = fonts[(int)EnumVote.Font_End_TongguolvString].FontHeight;

            DefaultVoteViewModel.Toupiaozs = (bool)viewmodel.Toupiaozs;
            DefaultVoteViewModel.Toupiaozsstring = viewmodel.Toupiaozsstring;
            DefaultVoteViewModel.ToupiaozsFontFamily_End = fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontFamily;
            DefaultVoteViewModel.ToupiaozsFontStyle_End = fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontStyle;
            DefaultVoteViewModel.ToupiaozsFontSize_End = fonts[(int)EnumVote.Font_End_ToupiaozsString]._FontSize;
            DefaultVoteViewModel.ToupiaozsFontColor_End = fonts[(int)EnumVote.Font_End_ToupiaozsString].FontColor;
            DefaultVoteViewModel.ToupiaozsFontHeight_End = fonts[(int)EnumVote.Font_End_ToupiaozsString].FontHeight;

            // Both result texts are stored, but the single slot that follows supplies their one
            // shared font.
            DefaultVoteViewModel.Shifoutg = (bool)viewmodel.Shifoutg;
            DefaultVoteViewModel.Shifoutgstring = viewmodel.Shifoutgstring;
            DefaultVoteViewModel.Butongguostring = viewmodel.Butongguostring;
            DefaultVoteViewModel.ShowResultFontFamily_End = fonts[(int)EnumVote.Font_End_ShowResultString]._FontFamily;
            DefaultVoteViewModel.ShowResultFontStyle_End = fonts[(int)EnumVote.Font_End_ShowResultString]._FontStyle;
            DefaultVoteViewModel.ShowResultFontSize_End = fonts[(int)EnumVote.Font_End_ShowResultString]._FontSize;
            DefaultVoteViewModel.ShowResultFontColor_End = fonts[(int)EnumVote.Font_End_ShowResultString].FontColor;
            DefaultVoteViewModel.ShowResultFontHeight_End = fonts[(int)EnumVote.Font_End_ShowResultString].FontHeight;

            DefaultVoteViewModel.UseImage = viewmodel.UseImage;
            DefaultVoteViewModel.ImageData = viewmodel.BJImages;
            DefaultVoteViewModel.BackgroudColor = viewmodel.BJYanse;
            DefaultVoteViewModel.UseImage_End = viewmodel.UseImage_End;
            DefaultVoteViewModel.ImageData_End = viewmodel.BJImages_End;
            DefaultVoteViewModel.BackgroudColor_End = viewmodel.BJYanse_End;
            // The folder is rechecked before the delete and write, in case it was removed since
            // startup.
            CheckDirectoryExists();
            // The old file is deleted and then written anew. A failure between the two steps
            // leaves no vote file, and the next load reseeds one from the resource.
            if (File.Exists(VotePath))
            {
                File.Delete(VotePath);
            }
            // Serializes the whole cached model, so any property not assigned above keeps its
            // earlier value in the file.
            string json = JsonHelper.GetJson(DefaultVoteViewModel);
            File.WriteAllText(VotePath, json);
        }
        #endregion

        #region 计分表决
        /// <summary>
        /// Same loading scheme as the other kinds, using ScorePath and the DefalutScoreJson
        /// resource, with a parse failure resetting both the model and the file.
        /// </summary>
        private void ReadDefaultScoreViewModel()
        {
            CheckDirectoryExists();
            string viewModelJson;
            if (!File.Exists(ScorePath))
            {
                DefaultScoreViewModel = JsonHelper.GetDeserializeObject<DefaultScoreViewModel>(Properties.Resources.DefalutScoreJson);
                string json = JsonHelper.GetJson(DefaultScoreViewModel);
                File.WriteAllText(ScorePath, json);
            }
            // Only the parse below is guarded; an error while reading the file goes to the caller.
            viewModelJson = File.ReadAllText(ScorePath);
            try
            {
                DefaultScoreViewModel = JsonHelper.GetDeserializeObject<DefaultScoreViewModel>(viewModelJson);
            }
            catch (Exception)
            {
                DefaultScoreViewModel = JsonHelper.GetDeserializeObject<DefaultScoreViewModel>(Properties.Resources.DefalutScoreJson);
                string json = JsonHelper.GetJson(DefaultScoreViewModel);
                File.WriteAllText(ScorePath, json);
            }
        }

        /// <summary>
        /// Reloads the score defaults and applies them. The general options mostly match the vote
        /// mode, but the view model's Shijitprs is fed from the model's Zancheng. Five ScoreSet
        /// values are copied in order from 1 to 5. Fonts go to EnumScore slots, so the array must
        /// cover every EnumScore index used here.
        /// </summary>
        public void UseDefaultScoreViewModel(ScoreViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            ReadDefaultScoreViewModel();
            viewmodel.IsDirectVote = DefaultScoreViewModel.IsDirectVote;
            viewmodel.IsAutomaticDisplay = DefaultScoreViewModel.IsAutomaticDisplay;
            viewmodel.IsLasttime = DefaultScoreViewModel.IsLasttime;
            viewmodel.IsAnonymousVotes = DefaultScoreViewModel.IsAnonymousVotes;
            viewmodel.IsCheckBeforeVote = DefaultScoreViewModel.IsCheckBeforeVote;
            viewmodel.IsManualDisplay = DefaultScoreViewModel.IsManualDisplay;
            viewmodel.IsFirstTime = DefaultScoreViewModel.IsFirstTime;
            viewmodel.IsRealNameVotes = DefaultScoreViewModel.IsRealNameVotes;
            viewmodel.Calculation = DefaultScoreViewModel.Calculation;
            // The view model's Shijitprs is filled from the model's Zancheng.
            // SaveDefaultScoreViewModel reverses exactly this pairing, so the two names must be
            // changed together.
            viewmodel.Shijitprs = DefaultScoreViewModel.Zancheng;
            viewmodel.ScoreSet_1 = DefaultScoreViewModel.ScoreSet_1;
            viewmodel.ScoreSet_2 = DefaultScoreViewModel.ScoreSet_2;
            viewmodel.ScoreSet_3 = DefaultScoreViewModel.ScoreSet_3;
            viewmodel.ScoreSet_4 = DefaultScoreViewModel.ScoreSet_4;
            viewmodel.ScoreSet_5 = DefaultScoreViewModel.ScoreSet_5;
            viewmodel.LimitMinutes = DefaultScoreViewModel.LimitMinutes;
            viewmodel.LimitSeconds = DefaultScoreViewModel.LimitSeconds;
            viewmodel.Alignment = DefaultScoreViewModel.Alignment;
            viewmodel.IsDownloadTitle = DefaultScoreViewModel.IsDownloadTitle;

            viewmodel.IsDisplayTitle_In = DefaultScoreViewModel.IsDisplayTitle_In;
            viewmodel.TitleString_In = DefaultScoreViewModel.TitleString_In;
            fonts[(int)EnumScore.Font_In_TitleString]._FontFamily = DefaultScoreViewModel.TitleFontFamily_In;
            fonts[(int)EnumScore.Font_In_TitleString]._FontStyle = DefaultScoreViewModel.TitleFontStyle_In;
            fonts[(int)EnumScore.Font_In_TitleString]._FontSize = DefaultScoreViewModel.TitleFontSize_In;
            fonts[(int)EnumScore.Font_In_TitleString].FontColor = DefaultScoreViewModel.TitleFontColor_In;
            fonts[(int)EnumScore.Font_In_TitleString].FontHeight = DefaultScoreViewModel.TitleFontHeight_In;

            // The In text element uses Font_In_ScoreText rather than Font_In_Text. Each mode's
            // font array is indexed by its own enum, so slot names differ between modes.
            viewmodel.IsDisplayText_In = DefaultScoreViewModel.IsDisplayText_In;
            viewmodel.TextInstead_In = DefaultScoreViewModel.TextInstead_In;
            fonts[(int)EnumScore.Font_In_ScoreText]._FontFamily = DefaultScoreViewModel.TextInsteadFontFamily_In;
            fonts[(int)EnumScore.Font_In_ScoreText]._FontStyle = DefaultScoreViewModel.TextInsteadFontStyle_In;
            fonts[(int)EnumScore.Font_In_ScoreText]._FontSize = DefaultScoreViewModel.TextInsteadFontSize_In;
            fonts[(int)EnumScore.Font_In_ScoreText].FontColor = DefaultScoreViewModel.TextInsteadFontColor_In;
            fonts[(int)EnumScore.Font_In_ScoreText].FontHeight = DefaultScoreViewModel.TextInsteadFontHeight_In;

            // IsDisplayscore has a font slot but no text value.
            viewmodel.IsDisplayscore = DefaultScoreViewModel.IsDisplayscore;
            fonts[(int)EnumScore.Font_In_Score]._FontFamily = DefaultScoreViewModel.ScoreFontFamily_In;
            fonts[(int)EnumScore.Font_In_Score]._FontStyle = DefaultScoreViewModel.ScoreFontStyle_In;
            fonts[(int)EnumScore.Font_In_Score]._FontSize = DefaultScoreViewModel.ScoreFontSize_In;
            fonts[(int)EnumScore.Font_In_Score].FontColor = DefaultScoreViewModel.ScoreFontColor_In;
            fonts[(int)EnumScore.Font_In_Score].FontHeight = DefaultScoreViewModel.ScoreFontHeight_In;

            viewmodel.IsDisplayvotednumber_In = DefaultScoreViewModel.IsDisplayvotednumber_In;
            viewmodel.Votednumberstring_In = DefaultScoreViewModel.Votednumberstring_In;
            fonts[(int)EnumScore.Font_In_Votednumber]._FontFamily = DefaultScoreViewModel.VotednumberFontFamily_In;
            fonts[(int)EnumScore.Font_In_Votednumber]._FontStyle = DefaultScoreViewModel.VotednumberFontStyle_In;
            fonts[(int)EnumScore.Font_In_Votednumber]._FontSize = DefaultScoreViewModel.VotednumberFontSize_In;
            fonts[(int)EnumScore.Font_In_Votednumber].FontColor = DefaultScoreViewModel.VotednumberFontColor_In;
            fonts[(int)EnumScore.Font_In_Votednumber].FontHeight = DefaultScoreViewModel.VotednumberFontHeight_In;

            viewmodel.IsDisplayunvotednumber_In = DefaultScoreViewModel.IsDisplayunvotednumber_In;
            viewmodel.Unvotednumberstring_In = DefaultScoreViewModel.Unvotednumberstring_In;
            fonts[(int)EnumScore.Font_In_Unvotednumber]._FontFamily = DefaultScoreViewModel.UnvotednumberFontFamily_In;
            fonts[(int)EnumScore.Font_In_Unvotednumber]._FontStyle = DefaultScoreViewModel.UnvotednumberFontStyle_In;
            fonts[(int)EnumScore.Font_In_Unvotednumber]._FontSize = DefaultScoreViewModel.UnvotednumberFontSize_In;
            fonts[(int)EnumScore.Font_In_Unvotednumber].FontColor = DefaultScoreViewModel.UnvotednumberFontColor_In;
            fonts[(int)EnumScore.Font_In_Unvotednumber].FontHeight = DefaultScoreViewModel.UnvotednumberFontHeight_In;

            viewmodel.IsDisplaythecountdown_In = DefaultScoreViewModel.IsDisplaythecountdown_In;
            fonts[(int)EnumScore.Font_In_Thecountdown]._FontFamily = DefaultScoreViewModel.ThecountdownFontFamily_In;
            fonts[(int)EnumScore.Font_In_Thecountdown]._FontStyle = DefaultScoreViewModel.ThecountdownFontStyle_In;
            fonts[(int)EnumScore.Font_In_Thecountdown]._FontSize = DefaultScoreViewModel.ThecountdownFontSize_In;
            fonts[(int)EnumScore.Font_In_Thecountdown].FontColor = DefaultScoreViewModel.ThecountdownFontColor_In;
            fonts[(int)EnumScore.Font_In_Thecountdown].FontHeight = DefaultScoreViewModel.ThecountdownFontHeight_In;

            // The venue layout values have no slot. On save, VenuelayoutModel is cast to bool and
            // HuichangTuxingbili is copied unchanged.
            viewmodel.VenuelayoutModel = DefaultScoreViewModel.VenuelayoutModel;
            viewmodel.HuichangTuxingbili = DefaultScoreViewModel.HuichangTuxingbili;


            viewmodel.IsDisplayTitle_End = DefaultScoreViewModel.IsDisplayTitle_End;
            viewmodel.TitleString_End = DefaultScoreViewModel.TitleString_End;
            fonts[(int)EnumScore.Font_End_TitleString]._FontFamily = DefaultScoreViewModel.TitleFontFamily_End;
            fonts[(int)EnumScore.Font_End_TitleString]._FontStyle = DefaultScoreViewModel.TitleFontStyle_End;
            fonts[(int)EnumScore.Font_End_TitleString]._FontSize = DefaultScoreViewModel.TitleFontSize_End;
            fonts[(int)EnumScore.Font_End_TitleString].FontColor = DefaultScoreViewModel.TitleFontColor_End;
            fonts[(int)EnumScore.Font_End_TitleString].FontHeight = DefaultScoreViewModel.TitleFontHeight_End;

            viewmodel.IsDisplayText_End = DefaultScoreViewModel.IsDisplayText_End;
            viewmodel.TextInstead_End = DefaultScoreViewModel.TextInstead_End;
            fonts[(int)EnumScore.Font_End_ScoreText]._FontFamily = DefaultScoreViewModel.TextInsteadFontFamily_End;
            fonts[(int)EnumScore.Font_End_ScoreText]._FontStyle = DefaultScoreViewModel.TextInsteadFontStyle_End;
            fonts[(int)EnumScore.Font_End_ScoreText]._FontSize = DefaultScoreViewModel.TextInsteadFontSize_End;
            fonts[(int)EnumScore.Font_End_ScoreText].FontColor = DefaultScoreViewModel.TextInsteadFontColor_End;
            fonts[(int)EnumScore.Font_End_ScoreText].FontHeight = DefaultScoreViewModel.TextInsteadFontHeight_End;

            // Scores text element. The GrossScore, AverageScore and Headcount elements that follow
            // each have a flag and a slot but no text value.
            viewmodel.IsDisplayScores = DefaultScoreViewModel.IsDisplayScores;
            viewmodel.ScoresString = DefaultScoreViewModel.ScoresString;
            fonts[(int)EnumScore.Font_End_ScoresString]._FontFamily = DefaultScoreViewModel.ScoresFontFamily_End;
            fonts[(int)EnumScore.Font_End_ScoresString]._FontStyle = DefaultScoreViewModel.ScoresFontStyle_End;
            fonts[(int)EnumScore.Font_End_ScoresString]._FontSize = DefaultScoreViewModel.ScoresFontSize_End;
            fonts[(int)EnumScore.Font_End_ScoresString].FontColor = DefaultScoreViewModel.ScoresFontColor_End;
            fonts[(int)EnumScore.Font_End_ScoresString].FontHeight = DefaultScoreViewModel.ScoresFontHeight_End;

            viewmodel.IsDisplayGrossScore = DefaultScoreViewModel.IsDisplayGrossScore;
            fonts[(int)EnumScore.Font_End_GrossScore]._FontFamily = DefaultScoreViewModel.GrossScoreFontFamily_End;
            fonts[(int)EnumScore.Font_End_GrossScore]._FontStyle = DefaultScoreViewModel.GrossScoreFontStyle_End;
            fonts[(int)EnumScore.Font_End_GrossScore]._FontSize = DefaultScoreViewModel.GrossScoreFontSize_End;
            fonts[(int)EnumScore.Font_End_GrossScore].FontColor = DefaultScoreViewModel.GrossScoreFontColor_End;
            fonts[(int)EnumScore.Font_End_GrossScore].FontHeight = DefaultScoreViewModel.GrossScoreFontHeight_End;

            viewmodel.IsDisplayAverageScore = DefaultScoreViewModel.IsDisplayAverageScore;
            fonts[(int)EnumScore.Font_End_AverageScore]._FontFamily = DefaultScoreViewModel.AverageScoreFontFamily_End;
            fonts[(int)EnumScore.Font_End_AverageScore]._FontStyle = DefaultScoreViewModel.AverageScoreFontStyle_End;
            fonts[(int)EnumScore.Font_End_AverageScore]._FontSize = DefaultScoreViewModel.AverageScoreFontSize_End;
            fonts[(int)EnumScore.Font_End_AverageScore].FontColor = DefaultScoreViewModel.AverageScoreFontColor_End;
            fonts[(int)EnumScore.Font_End_AverageScore].FontHeight = DefaultScoreViewModel.AverageScoreFontHeight_End;


            viewmodel.IsDisplayHeadcount = DefaultScoreViewModel.IsDisplayHeadcount;
            fonts[(int)EnumScore.Font_End_Headcount]._FontFamily = DefaultScoreViewModel.HeadcountFontFamily_End;
            fonts[(int)EnumScore.Font_End_Headcount]._FontStyle = DefaultScoreViewModel.HeadcountFontStyle_End;
            fonts[(int)EnumScore.Font_End_Headcount]._FontSize = DefaultScoreViewModel.HeadcountFontSize_End;
            fonts[(int)EnumScore.Font_End_Headcount].FontColor = DefaultScoreViewModel.HeadcountFontColor_End;
            fonts[(int)EnumScore.Font_End_Headcount].FontHeight = DefaultScoreViewModel.HeadcountFontHeight_End;

            // Backgrounds for both groups, read from ImageData and BackgroudColor and their _End
            // forms.
            viewmodel.UseImage = DefaultScoreViewModel.UseImage;
            viewmodel.BJImages = DefaultScoreViewModel.ImageData;
            viewmodel.BJYanse = DefaultScoreViewModel.BackgroudColor;
            viewmodel.UseImage_End = DefaultScoreViewModel.UseImage_End;
            viewmodel.BJImages_End = DefaultScoreViewModel.ImageData_End;
            viewmodel.BJYanse_End = DefaultScoreViewModel.BackgroudColor_End;
        }

        /// <summary>
        /// Copies the score view model and fonts back into DefaultScoreViewModel, seeding it from
        /// the resource if nothing is cached, then deletes and rewrites ScorePath.
        /// </summary>
        public void SaveDefaultScoreViewModel(ScoreViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            if (DefaultScoreViewModel == null)
            {
                DefaultScoreViewModel = JsonHelper.GetDeserializeObject<DefaultScoreViewModel>(Properties.Resources.DefalutScoreJson);
            }
            DefaultScoreViewModel.IsDirectVote = (bool)viewmodel.IsDirectVote;
            DefaultScoreViewModel.IsAutomaticDisplay = (bool)viewmodel.IsAutomaticDisplay;
            DefaultScoreViewModel.IsLasttime = (bool)viewmodel.IsLasttime;
            DefaultScoreViewModel.IsAnonymousVotes = (bool)viewmodel.IsAnonymousVotes;
            DefaultScoreViewModel.IsCheckBeforeVote = (bool)viewmodel.IsCheckBeforeVote;
            DefaultScoreViewModel.IsManualDisplay = (bool)viewmodel.IsManualDisplay;
            DefaultScoreViewModel.IsFirstTime = (bool)viewmodel.IsFirstTime;
            DefaultScoreViewModel.IsRealNameVotes = (bool)viewmodel.IsRealNameVotes;
            // Calculation falls back to 0. Shijitprs is then stored into Zancheng, the reverse of
            // the load mapping.
            DefaultScoreViewModel.Calculation = viewmodel.Calculation ?? 0;
            DefaultScoreViewModel.Zancheng = viewmodel.Shijitprs;
            // The ScoreSet values fall back to 0. An empty ScoreSet_3 that is saved becomes 0 on
            // the next load.
            DefaultScoreViewModel.ScoreSet_1 = viewmodel.ScoreSet_1 ?? 0;
            DefaultScoreViewModel.ScoreSet_2 = viewmodel.ScoreSet_2 ?? 0;
            DefaultScoreViewModel.ScoreSet_3 = viewmodel.ScoreSet_3 ?? 0;
            DefaultScoreViewModel.ScoreSet_4 = viewmodel.ScoreSet_4 ?? 0;
            DefaultScoreViewModel.ScoreSet_5 = viewmodel.ScoreSet_5 ?? 0;
            DefaultScoreViewModel.LimitMinutes = viewmodel.LimitMinutes ?? 0;
            DefaultScoreViewModel.LimitSeconds = viewmodel.LimitSeconds ?? 0;
            DefaultScoreViewModel.Alignment = viewmodel.Alignment ?? 0;
            DefaultScoreViewModel.IsDownloadTitle = (bool)viewmodel.IsDownloadTitle;

            // The In group is saved from the same EnumScore slots the load writes;
            // Font_In_ScoreText holds the text element's fonts.
            DefaultScoreViewModel.IsDisplayTitle_In = (bool)viewmodel.IsDisplayTitle_In;
            DefaultScoreViewModel.TitleString_In = viewmodel.TitleString_In;
            DefaultScoreViewModel.TitleFontFamily_In = fonts[(int)EnumScore.Font_In_TitleString]._FontFamily;
            DefaultScoreViewModel.TitleFontStyle_In = fonts[(int)EnumScore.Font_In_TitleString]._FontStyle;
            DefaultScoreViewModel.TitleFontSize_In = fonts[(int)EnumScore.Font_In_TitleString]._FontSize;
            DefaultScoreViewModel.TitleFontColor_In = fonts[(int)EnumScore.Font_In_TitleString].FontColor;
            DefaultScoreViewModel.TitleFontHeight_In = fonts[(int)EnumScore.Font_In_TitleString].FontHeight;

            DefaultScoreViewModel.IsDisplayText_In = (bool)viewmodel.IsDisplayText_In;
            DefaultScoreViewModel.TextInstead_In = viewmodel.TextInstead_In;
            DefaultScoreViewModel.TextInsteadFontFamily_In = fonts[(int)EnumScore.Font_In_ScoreText]._FontFamily;
            DefaultScoreViewModel.TextInsteadFontStyle_In = fonts[(int)EnumScore.Font_In_ScoreText]._FontStyle;
            DefaultScoreViewModel.TextInsteadFontSize_In = fonts[(int)EnumScore.Font_In_ScoreText]._FontSize;
            DefaultScoreViewModel.TextInsteadFontColor_In = fonts[(int)EnumScore.Font_In_ScoreText].FontColor;
            DefaultScoreViewModel.TextInsteadFontHeight_In = fonts[(int)EnumScore.Font_In_ScoreText].FontHeight;

            // IsDisplayscore is cast to bool and only its font slot is saved, because it has no
            // text value.
            DefaultScoreViewModel.IsDisplayscore = (bool)viewmodel.IsDisplayscore;
            DefaultScoreViewModel.ScoreFontFamily_In = fonts[(int)EnumScore.Font_In_Score]._FontFamily;
            DefaultScoreViewModel.ScoreFontStyle_In = fonts[(int)EnumScore.Font_In_Score]._FontStyle;
            DefaultScoreViewModel.ScoreFontSize_In = fonts[(int)EnumScore.Font_In_Score]._FontSize;
            DefaultScoreViewModel.ScoreFontColor_In = fonts[(int)EnumScore.Font_In_Score].FontColor;
            DefaultScoreViewModel.ScoreFontHeight_In = fonts[(int)EnumScore.Font_In_Score].FontHeight;

            DefaultScoreViewModel.IsDisplayvotednumber_In = (bool)viewmodel.IsDisplayvotednumber_In;
            DefaultScoreViewModel.Votednumberstring_In = viewmodel.Votednumberstring_In;
            DefaultScoreViewModel.VotednumberFontFamily_In = fonts[(int)EnumScore.Font_In_Votednumber]._FontFamily;
            DefaultScoreViewModel.VotednumberFontStyle_In = fonts[(int)EnumScore.Font_In_Votednumber]._FontStyle;
            DefaultScoreViewModel.VotednumberFontSize_In = fonts[(int)EnumScore.Font_In_Votednumber]._FontSize;
            DefaultScoreViewModel.VotednumberFontColor_In = fonts[(int)EnumScore.Font_In_Votednumber].FontColor;
            DefaultScoreViewModel.VotednumberFontHeight_In = fonts[(int)EnumScore.Font_In_Votednumber].FontHeight;

            DefaultScoreViewModel.IsDisplayunvotednumber_In = (bool)viewmodel.IsDisplayunvotednumber_In;
            DefaultScoreViewModel.Unvotednumberstring_In = viewmodel.Unvotednumberstring_In;
            DefaultScoreViewModel.UnvotednumberFontFamily_In = fonts[(int)EnumScore.Font_In_Unvotednumber]._FontFamily;
            DefaultScoreViewModel.UnvotednumberFontStyle_In = fonts[(int)EnumScore.Font_In_Unvotednumber]._FontStyle;
            DefaultScoreViewModel.UnvotednumberFontSize_In = fonts[(int)EnumScore.Font_In_Unvotednumber]._FontSize;
            DefaultScoreViewModel.UnvotednumberFontColor_In = fonts[(int)EnumScore.Font_In_Unvotednumber].FontColor;
            DefaultScoreViewModel.UnvotednumberFontHeight_In = fonts[(int)EnumScore.Font_In_Unvotednumber].FontHeight;

            DefaultScoreViewModel.IsDisplaythecountdown_In = (bool)viewmodel.IsDisplaythecountdown_In;
            DefaultScoreViewModel.ThecountdownFontFamily_In = fonts[(int)EnumScore.Font_In_Thecountdown]._FontFamily;
            DefaultScoreViewModel.ThecountdownFontStyle_In = fonts[(int)EnumScore.Font_In_Thecountdown]._FontStyle;
            DefaultScoreViewModel.ThecountdownFontSize_In = fonts[(int)EnumScore.Font_In_Thecountdown]._FontSize;
            DefaultScoreViewModel.ThecountdownFontColor_In = fonts[(int)EnumScore.Font_In_Thecountdown].FontColor;
            DefaultScoreViewModel.ThecountdownFontHeight_In = fonts[(int)EnumScore.Font_In_Thecountdown].FontHeight;

            DefaultScoreViewModel.VenuelayoutModel = (bool)viewmodel.VenuelayoutModel;
            DefaultScoreViewModel.HuichangTuxingbili = viewmodel.HuichangTuxingbili;

            // The End group is saved from the _End slots.
            DefaultScoreViewModel.IsDisplayTitle_End = (bool)viewmodel.IsDisplayTitle_End;
            DefaultScoreViewModel.TitleString_End = viewmodel.TitleString_End;
            DefaultScoreViewModel.TitleFontFamily_End = fonts[(int)EnumScore.Font_End_TitleString]._FontFamily;
            DefaultScoreViewModel.TitleFontStyle_End = fonts[(int)EnumScore.Font_End_TitleString]._FontStyle;
            DefaultScoreViewModel.TitleFontSize_End = fonts[(int)EnumScore.Font_End_TitleString]._FontSize;
            DefaultScoreViewModel.TitleFontColor_End = fonts[(int)EnumScore.Font_End_TitleString].FontColor;
            DefaultScoreViewModel.TitleFontHeight_End = fonts[(int)EnumScore.Font_End_TitleString].FontHeight;

            DefaultScoreViewModel.IsDisplayText_End = (bool)viewmodel.IsDisplayText_End;
            DefaultScoreViewModel.TextInstead_End = viewmodel.TextInstead_End;
            DefaultScoreViewModel.TextInsteadFontFamily_End = fonts[(int)EnumScore.Font_End_ScoreText]._FontFamily;
            DefaultScoreViewModel.TextInsteadFontStyle_End = fonts[(int)EnumScore.Font_End_ScoreText]._FontStyle;
            DefaultScoreViewModel.TextInsteadFontSize_End = fonts[(int)EnumScore.Font_End_ScoreText]._FontSize;
            DefaultScoreViewModel.TextInsteadFontColor_End = fonts[(int)EnumScore.Font_End_ScoreText].FontColor;
            DefaultScoreViewModel.TextInsteadFontHeight_End = fonts[(int)EnumScore.Font_End_ScoreText].FontHeight;

            // Scores text and fonts; the three flag-only elements that follow are saved with
            // casts.
            DefaultScoreViewModel.IsDisplayScores = (bool)viewmodel.IsDisplayScores;
            DefaultScoreViewModel.ScoresString = viewmodel.ScoresString;
            DefaultScoreViewModel.ScoresFontFamily_End = fonts[(int)EnumScore.Font_End_ScoresString]._FontFamily;
            DefaultScoreViewModel.ScoresFontStyle_End = fonts[(int)EnumScore.Font_End_ScoresString]._FontStyle;
            DefaultScoreViewModel.ScoresFontSize_End = fonts[(int)EnumScore.Font_End_ScoresString]._FontSize;
            DefaultScoreViewModel.ScoresFontColor_End = fonts[(int)EnumScore.Font_End_ScoresString].FontColor;
            DefaultScoreViewModel.ScoresFontHeight_End = fonts[(int)EnumScore.Font_End_ScoresString].FontHeight;

            DefaultScoreViewModel.IsDisplayGrossScore = (bool)viewmodel.IsDisplayGrossScore;
            DefaultScoreViewModel.GrossScoreFontFamily_End = fonts[(int)EnumScore.Font_End_GrossScore]._FontFamily;
            DefaultScoreViewModel.GrossScoreFontStyle_End = fonts[(int)EnumScore.Font_End_GrossScore]._FontStyle;
            DefaultScoreViewModel.GrossScoreFontSize_End = fonts[(int)EnumScore.Font_End_GrossScore]._FontSize;
            DefaultScoreViewModel.GrossScoreFontColor_End = fonts[(int)EnumScore.Font_End_GrossScore].FontColor;
            DefaultScoreViewModel.GrossScoreFontHeight_End = fonts[(int)EnumScore.Font_End_GrossScore].FontHeight;

            DefaultScoreViewModel.IsDisplayAverageScore = (bool)viewmodel.IsDisplayAverageScore;
            DefaultScoreViewModel.AverageScoreFontFamily_End = fonts[(int)EnumScore.Font_End_AverageScore]._FontFamily;
            DefaultScoreViewModel.AverageScoreFontStyle_End = fonts[(int)EnumScore.Font_End_AverageScore]._FontStyle;
            DefaultScoreViewModel.AverageScoreFontSize_End = fonts[(int)EnumScore.Font_End_AverageScore]._FontSize;
            DefaultScoreViewModel.AverageScoreFontColor_End = fonts[(int)EnumScore.Font_End_AverageScore].FontColor;
            DefaultScoreViewModel.AverageScoreFontHeight_End = fonts[(int)EnumScore.Font_End_AverageScore].FontHeight;

            // Headcount has a flag and fonts but no text, the same shape as on load.
            DefaultScoreViewModel.IsDisplayHeadcount = (bool)viewmodel.IsDisplayHeadcount;
            DefaultScoreViewModel.HeadcountFontFamily_End = fonts[(int)EnumScore.Font_End_Headcount]._FontFamily;
            DefaultScoreViewModel.HeadcountFontStyle_End = fonts[(int)EnumScore.Font_End_Headcount]._FontStyle;
            DefaultScoreViewModel.HeadcountFontSize_End = fonts[(int)EnumScore.Font_End_Headcount]._FontSize;
            DefaultScoreViewModel.HeadcountFontColor_End = fonts[(int)EnumScore.Font_End_Headcount].FontColor;
            DefaultScoreViewModel.HeadcountFontHeight_End = fonts[(int)EnumScore.Font_End_Headcount].FontHeight;

            DefaultScoreViewModel.UseImage = viewmodel.UseImage;
            DefaultScoreViewModel.ImageData = viewmodel.BJImages;
            DefaultScoreViewModel.BackgroudColor = viewmodel.BJYanse;
            DefaultScoreViewModel.UseImage_End = viewmodel.UseImage_End;
            DefaultScoreViewModel.ImageData_End = viewmodel.BJImages_End;
            DefaultScoreViewModel.BackgroudColor_End = viewmodel.BJYanse_End;
            // The folder is rechecked, then the old file is deleted before the new JSON is
            // written.
            CheckDirectoryExists();
            if (File.Exists(ScorePath))
            {
                File.Delete(ScorePath);
            }
            // The whole cached model is serialized, including any property not assigned in this
            // method.
            string json = JsonHelper.GetJson(DefaultScoreViewModel);
            File.WriteAllText(ScorePath, json);
        }
        #endregion

        #region 人工记票
        /// <summary>
        /// Same loading scheme, using ArtificialPath and the DefalutArtificialJson resource, with
        /// the same reset when the file cannot be parsed.
        /// </summary>
        private void ReadDefaultArtificialViewModel()
        {
            CheckDirectoryExists();
            string viewModelJson;
            if (!File.Exists(ArtificialPath))
            {
                DefaultArtificialViewModel = JsonHelper.GetDeserializeObject<DefaultArtificialViewModel>(Properties.Resources.DefalutArtificialJson);
                string json = JsonHelper.GetJson(DefaultArtificialViewModel);
                File.WriteAllText(ArtificialPath, json);
            }
            // Only the parse is guarded; a read failure goes to the caller.
            viewModelJson = File.ReadAllText(ArtificialPath);
            try
            {
                DefaultArtificialViewModel = JsonHelper.GetDeserializeObject<DefaultArtificialViewModel>(viewModelJson);
            }
            catch (Exception)
            {
                DefaultArtificialViewModel = JsonHelper.GetDeserializeObject<DefaultArtificialViewModel>(Properties.Resources.DefalutArtificialJson);
                string json = JsonHelper.GetJson(DefaultArtificialViewModel);
                File.WriteAllText(ArtificialPath, json);
            }
        }

        /// <summary>
        /// Reloads the hand-count defaults. Unlike the other modes, there are no timing or
        /// vote-type switches. The total, ArtificialInstead, display mode and ten candidate lists
        /// come first, and fonts go to EnumArtificial slots.
        /// </summary>
        public void UseDefaultArtificialViewModel(ArtificialViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            ReadDefaultArtificialViewModel();
            viewmodel.TheTotal = DefaultArtificialViewModel.TheTotal;
            viewmodel.ArtificialInstead = DefaultArtificialViewModel.ArtificialInstead;
            viewmodel.DisplayMode = DefaultArtificialViewModel.DisplayMode;
            // Ten fixed CandidateList properties rather than a collection. An eleventh would need
            // a new property on both the model and the view model, plus a line here and one in the
            // save method.
            viewmodel.CandidateList_1 = DefaultArtificialViewModel.CandidateList_1;
            viewmodel.CandidateList_2 = DefaultArtificialViewModel.CandidateList_2;
            viewmodel.CandidateList_3 = DefaultArtificialViewModel.CandidateList_3;
            viewmodel.CandidateList_4 = DefaultArtificialViewModel.CandidateList_4;
            viewmodel.CandidateList_5 = DefaultArtificialViewModel.CandidateList_5;
            viewmodel.CandidateList_6 = DefaultArtificialViewModel.CandidateList_6;
            viewmodel.CandidateList_7 = DefaultArtificialViewModel.CandidateList_7;
            viewmodel.CandidateList_8 = DefaultArtificialViewModel.CandidateList_8;
            viewmodel.CandidateList_9 = DefaultArtificialViewModel.CandidateList_9;
            viewmodel.CandidateList_10 = DefaultArtificialViewModel.CandidateList_10;

            viewmodel.IsDisplayTitle_In = DefaultArtificialViewModel.IsDisplayTitle_In;
            viewmodel.TitleString_In = DefaultArtificialViewModel.TitleString_In;
            fonts[(int)EnumArtificial.Font_In_TitleString]._FontFamily = DefaultArtificialViewModel.TitleFontFamily_In;
            fonts[(int)EnumArtificial.Font_In_TitleString]._FontStyle = DefaultArtificialViewModel.TitleFontStyle_In;
            fonts[(int)EnumArtificial.Font_In_TitleString]._FontSize = DefaultArtificialViewModel.TitleFontSize_In;
            fonts[(int)EnumArtificial.Font_In_TitleString].FontColor = DefaultArtificialViewModel.TitleFontColor_In;
            fonts[(int)EnumArtificial.Font_In_TitleString].FontHeight = DefaultArtificialViewModel.TitleFontHeight_In;

            viewmodel.IsDisplayText_In = DefaultArtificialViewModel.IsDisplayText_In;
            viewmodel.TextInstead_In = DefaultArtificialViewModel.TextInstead_In;
            fonts[(int)EnumArtificial.Font_In_Text]._FontFamily = DefaultArtificialViewModel.TextInsteadFontFamily_In;
            fonts[(int)EnumArtificial.Font_In_Text]._FontStyle = DefaultArtificialViewModel.TextInsteadFontStyle_In;
            fonts[(int)EnumArtificial.Font_In_Text]._FontSize = DefaultArtificialViewModel.TextInsteadFontSize_In;
            fonts[(int)EnumArtificial.Font_In_Text].FontColor = DefaultArtificialViewModel.TextInsteadFontColor_In;
            fonts[(int)EnumArtificial.Font_In_Text].FontHeight = DefaultArtificialViewModel.TextInsteadFontHeight_In;

            // The Font_In_Txtwenzixianshi slot is filled with no matching flag or text value on
            // the view model.
            fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontFamily = DefaultArtificialViewModel.TxtwenzixianshiFontFamily_In;
            fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontStyle = DefaultArtificialViewModel.TxtwenzixianshiFontStyle_In;
            fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontSize = DefaultArtificialViewModel.TxtwenzixianshiFontSize_In;
            fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi].FontColor = DefaultArtificialViewModel.TxtwenzixianshiFontColor_In;
            fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi].FontHeight = DefaultArtificialViewModel.TxtwenzixianshiFontHeight_In;

            // Zhuxingyanse is a plain value with no slot, set just before the Xuanpiao element.
            viewmodel.Zhuxingyanse = DefaultArtificialViewModel.Zhuxingyanse;
            viewmodel.IsDisplayXuanpiao = DefaultArtificialViewModel.IsDisplayXuanpiao;
            fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontFamily = DefaultArtificialViewModel.XuanpiaoFontFamily_In;
            fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontStyle = DefaultArtificialViewModel.XuanpiaoFontStyle_In;
            fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontSize = DefaultArtificialViewModel.XuanpiaoFontSize_In;
            fonts[(int)EnumArtificial.Font_In_Xuanpiao].FontColor = DefaultArtificialViewModel.XuanpiaoFontColor_In;
            fonts[(int)EnumArtificial.Font_In_Xuanpiao].FontHeight = DefaultArtificialViewModel.XuanpiaoFontHeight_In;


            // The End group starts here, using its own _End slots.
            viewmodel.IsDisplayTitle_End = DefaultArtificialViewModel.IsDisplayTitle_End;
            viewmodel.TitleString_End = DefaultArtificialViewModel.TitleString_End;
            fonts[(int)EnumArtificial.Font_End_TitleString]._FontFamily = DefaultArtificialViewModel.TitleFontFamily_End;
            fonts[(int)EnumArtificial.Font_End_TitleString]._FontStyle = DefaultArtificialViewModel.TitleFontStyle_End;
            fonts[(int)EnumArtificial.Font_End_TitleString]._FontSize = DefaultArtificialViewModel.TitleFontSize_End;
            fonts[(int)EnumArtificial.Font_End_TitleString].FontColor = DefaultArtificialViewModel.TitleFontColor_End;
            fonts[(int)EnumArtificial.Font_End_TitleString].FontHeight = DefaultArtificialViewModel.TitleFontHeight_End;

            viewmodel.IsDisplayText_End = DefaultArtificialViewModel.IsDisplayText_End;
            viewmodel.TextInstead_End = DefaultArtificialViewModel.TextInstead_End;
            fonts[(int)EnumArtificial.Font_End_Text]._FontFamily = DefaultArtificialViewModel.TextInsteadFontFamily_End;
            fonts[(int)EnumArtificial.Font_End_Text]._FontStyle = DefaultArtificialViewModel.TextInsteadFontStyle_End;
            fonts[(int)EnumArtificial.Font_End_Text]._FontSize = DefaultArtificialViewModel.TextInsteadFontSize_End;
            fonts[(int)EnumArtificial.Font_End_Text].FontColor = DefaultArtificialViewModel.TextInsteadFontColor_End;
            fonts[(int)EnumArtificial.Font_End_Text].FontHeight = DefaultArtificialViewModel.TextInsteadFontHeight_End;

            // Theresult is copied next to the End Xuanpiao flag and has no slot of its own.
            viewmodel.Theresult = DefaultArtificialViewModel.Theresult;
            viewmodel.IsDisplayXuanpiao_End = DefaultArtificialViewModel.IsDisplayXuanpiao_End;
            fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontFamily = DefaultArtificialViewModel.XuanpiaoFontFamily_End;
            fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontStyle = DefaultArtificialViewModel.XuanpiaoFontStyle_End;
            fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontSize = DefaultArtificialViewModel.XuanpiaoFontSize_End;
            fonts[(int)EnumArtificial.Font_End_Xuanpiao].FontColor = DefaultArtificialViewModel.XuanpiaoFontColor_End;
            fonts[(int)EnumArtificial.Font_End_Xuanpiao].FontHeight = DefaultArtificialViewModel.XuanpiaoFontHeight_End;

            // Alignment is set here after the End group, and the save method keeps the same
            // position.
            viewmodel.Alignment = DefaultArtificialViewModel.Alignment;
            viewmodel.UseImage = DefaultArtificialViewModel.UseImage;
            viewmodel.BJImages = DefaultArtificialViewModel.ImageData;
            viewmodel.BJYanse = DefaultArtificialViewModel.BackgroudColor;
            viewmodel.UseImage_End = DefaultArtificialViewModel.UseImage_End;
            viewmodel.BJImages_End = DefaultArtificialViewModel.ImageData_End;
            viewmodel.BJYanse_End = DefaultArtificialViewModel.BackgroudColor_End;
        }

        /// <summary>
        /// Copies the hand-count view model and fonts back into DefaultArtificialViewModel, seeding
        /// it from the resource when nothing is cached, then deletes and rewrites ArtificialPath.
        /// </summary>
        public void SaveDefaultArtificialViewModel(ArtificialViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            if (DefaultArtificialViewModel == null)
            {
                DefaultArtificialViewModel = JsonHelper.GetDeserializeObject<DefaultArtificialViewModel>(Properties.Resources.DefalutArtificialJson);
            }
            // These are copied without a cast or fallback, so any value, including null where the
            // types allow, is stored as given. Only the display flags below use (bool).
            DefaultArtificialViewModel.TheTotal = viewmodel.TheTotal;
            DefaultArtificialViewModel.ArtificialInstead = viewmodel.ArtificialInstead;
            DefaultArtificialViewModel.DisplayMode = viewmodel.DisplayMode;
            DefaultArtificialViewModel.CandidateList_1 = viewmodel.CandidateList_1;
            DefaultArtificialViewModel.CandidateList_2 = viewmodel.CandidateList_2;
            DefaultArtificialViewModel.CandidateList_3 = viewmodel.CandidateList_3;
            DefaultArtificialViewModel.CandidateList_4 = viewmodel.CandidateList_4;
            DefaultArtificialViewModel.CandidateList_5 = viewmodel.CandidateList_5;
            DefaultArtificialViewModel.CandidateList_6 = viewmodel.CandidateList_6;
            DefaultArtificialViewModel.CandidateList_7 = viewmodel.CandidateList_7;
            DefaultArtificialViewModel.CandidateList_8 = viewmodel.CandidateList_8;
            DefaultArtificialViewModel.CandidateList_9 = viewmodel.CandidateList_9;
            DefaultArtificialViewModel.CandidateList_10 = viewmodel.CandidateList_10;

            DefaultArtificialViewModel.IsDisplayTitle_In = (bool)viewmodel.IsDisplayTitle_In;
            DefaultArtificialViewModel.TitleString_In = viewmodel.TitleString_In;
            DefaultArtificialViewModel.TitleFontFamily_In = fonts[(int)EnumArtificial.Font_In_TitleString]._FontFamily;
            DefaultArtificialViewModel.TitleFontStyle_In = fonts[(int)EnumArtificial.Font_In_TitleString]._FontStyle;
            DefaultArtificialViewModel.TitleFontSize_In = fonts[(int)EnumArtificial.Font_In_TitleString]._FontSize;
            DefaultArtificialViewModel.TitleFontColor_In = fonts[(int)EnumArtificial.Font_In_TitleString].FontColor;
            DefaultArtificialViewModel.TitleFontHeight_In = fonts[(int)EnumArtificial.Font_In_TitleString].FontHeight;

            DefaultArtificialViewModel.IsDisplayText_In = (bool)viewmodel.IsDisplayText_In;
            DefaultArtificialViewModel.TextInstead_In = viewmodel.TextInstead_In;
            DefaultArtificialViewModel.TextInsteadFontFamily_In = fonts[(int)EnumArtificial.Font_In_Text]._FontFamily;
            DefaultArtificialViewModel.TextInsteadFontStyle_In = fonts[(int)EnumArtificial.Font_In_Text]._FontStyle;
            DefaultArtificialViewModel.TextInsteadFontSize_In = fonts[(int)EnumArtificial.Font_In_Text]._FontSize;
            DefaultArtificialViewModel.TextInsteadFontColor_In = fonts[(int)EnumArtificial.Font_In_Text].FontColor;
            DefaultArtificialViewModel.TextInsteadFontHeight_In = fonts[(int)EnumArtificial.Font_In_Text].FontHeight;

            // Saves the Txtwenzixianshi slot's fonts, which have no flag or text beside them.
            DefaultArtificialViewModel.TxtwenzixianshiFontFamily_In = fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontFamily;
            DefaultArtificialViewModel.TxtwenzixianshiFontStyle_In = fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontStyle;
            DefaultArtificialViewModel.TxtwenzixianshiFontSize_In = fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi]._FontSize;
            DefaultArtificialViewModel.TxtwenzixianshiFontColor_In = fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi].FontColor;
            DefaultArtificialViewModel.TxtwenzixianshiFontHeight_In = fonts[(int)EnumArtificial.Font_In_Txtwenzixianshi].FontHeight;

            // Zhuxingyanse is copied unchanged, while IsDisplayXuanpiao is cast to bool.
            DefaultArtificialViewModel.Zhuxingyanse = viewmodel.Zhuxingyanse;
            DefaultArtificialViewModel.IsDisplayXuanpiao = (bool)viewmodel.IsDisplayXuanpiao;
            DefaultArtificialViewModel.XuanpiaoFontFamily_In = fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontFamily;
            DefaultArtificialViewModel.XuanpiaoFontStyle_In = fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontStyle;
            DefaultArtificialViewModel.XuanpiaoFontSize_In = fonts[(int)EnumArtificial.Font_In_Xuanpiao]._FontSize;
            DefaultArtificialViewModel.XuanpiaoFontColor_In = fonts[(int)EnumArtificial.Font_In_Xuanpiao].FontColor;
            DefaultArtificialViewModel.XuanpiaoFontHeight_In = fonts[(int)EnumArtificial.Font_In_Xuanpiao].FontHeight;


            DefaultArtificialViewModel.IsDisplayTitle_End = (bool)viewmodel.IsDisplayTitle_End;
            DefaultArtificialViewModel.TitleString_End = viewmodel.TitleString_End;
            DefaultArtificialViewModel.TitleFontFamily_End = fonts[(int)EnumArtificial.Font_End_TitleString]._FontFamily;
            DefaultArtificialViewModel.TitleFontStyle_End = fonts[(int)EnumArtificial.Font_End_TitleString]._FontStyle;
            DefaultArtificialViewModel.TitleFontSize_End = fonts[(int)EnumArtificial.Font_End_TitleString]._FontSize;
            DefaultArtificialViewModel.TitleFontColor_End = fonts[(int)EnumArtificial.Font_End_TitleString].FontColor;
            DefaultArtificialViewModel.TitleFontHeight_End = fonts[(int)EnumArtificial.Font_End_TitleString].FontHeight;

            DefaultArtificialViewModel.IsDisplayText_End = (bool)viewmodel.IsDisplayText_End;
            DefaultArtificialViewModel.TextInstead_End = viewmodel.TextInstead_End;
            DefaultArtificialViewModel.TextInsteadFontFamily_End = fonts[(int)EnumArtificial.Font_End_Text]._FontFamily;
            DefaultArtificialViewModel.TextInsteadFontStyle_End = fonts[(int)EnumArtificial.Font_End_Text]._FontStyle;
            DefaultArtificialViewModel.TextInsteadFontSize_End = fonts[(int)EnumArtificial.Font_End_Text]._FontSize;
            DefaultArtificialViewModel.TextInsteadFontColor_End = fonts[(int)EnumArtificial.Font_End_Text].FontColor;
            DefaultArtificialViewModel.TextInsteadFontHeight_End = fonts[(int)EnumArtificial.Font_End_Text].FontHeight;

            // Theresult is copied unchanged, while the End Xuanpiao flag is cast.
            DefaultArtificialViewModel.Theresult = viewmodel.Theresult;
            DefaultArtificialViewModel.IsDisplayXuanpiao_End = (bool)viewmodel.IsDisplayXuanpiao_End;
            DefaultArtificialViewModel.XuanpiaoFontFamily_End = fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontFamily;
            DefaultArtificialViewModel.XuanpiaoFontStyle_End = fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontStyle;
            DefaultArtificialViewModel.XuanpiaoFontSize_End = fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontSize;
            DefaultArtificialViewModel.XuanpiaoFontColor_End = fonts[(int)EnumArtificial.Font_End_Xuanpiao].FontColor;
            DefaultArtificialViewModel.XuanpiaoFontHeight_End = fonts[(int)EnumArtificial.Font_End_Xuanpiao].FontHeight;

            // Alignment and the backgrounds are stored without casts.
            DefaultArtificialViewModel.Alignment = viewmodel.Alignment;
            DefaultArtificialViewModel.UseImage = viewmodel.UseImage;
            DefaultArtificialViewModel.ImageData = viewmodel.BJImages;
            DefaultArtificialViewModel.BackgroudColor = viewmodel.BJYanse;
            DefaultArtificialViewModel.UseImage_End = viewmodel.UseImage_End;
            DefaultArtificialViewModel.ImageData_End = viewmodel.BJImages_End;
            DefaultArtificialViewModel.BackgroudColor_End = viewmodel.BJYanse_End;
            // The folder is rechecked, then the old file is deleted and rewritten. A failure after
            // the delete leaves no file until the next load reseeds it.
            CheckDirectoryExists();
            if (File.Exists(ArtificialPath))
            {
                File.Delete(ArtificialPath);
            }
            // The whole cached model is serialized, including any property not assigned above.
            string json = JsonHelper.GetJson(DefaultArtificialViewModel);
            File.WriteAllText(ArtificialPath, json);
        }
        #endregion

        #region 选举表决
        /// <summary>
        /// Same loading scheme, using ElectionPath and the DefalutElectionJson resource, with the
        /// same reset when the file cannot be parsed.
        /// </summary>
        private void ReadDefaultElectionViewModel()
        {
            CheckDirectoryExists();
            string viewModelJson;
            if (!File.Exists(ElectionPath))
            {
                DefaultElectionViewModel = JsonHelper.GetDeserializeObject<DefaultElectionViewModel>(Properties.Resources.DefalutElectionJson);
                string json = JsonHelper.GetJson(DefaultElectionViewModel);
                File.WriteAllText(ElectionPath, json);
            }
            // Only the parse below is guarded; a read failure goes to the caller.
            viewModelJson = File.ReadAllText(ElectionPath);
            try
            {
                DefaultElectionViewModel = JsonHelper.GetDeserializeObject<DefaultElectionViewModel>(viewModelJson);
            }
            catch (Exception)
            {
                DefaultElectionViewModel = JsonHelper.GetDeserializeObject<DefaultElectionViewModel>(Properties.Resources.DefalutElectionJson);
                string json = JsonHelper.GetJson(DefaultElectionViewModel);
                File.WriteAllText(ElectionPath, json);
            }
        }

        /// <summary>
        /// Reloads the election defaults. Alongside the shared vote switches, it copies Shoudong,
        /// two ElectiveMethod values and five CandidateProjects values, plus IsDownloadScoreSet
        /// where the other modes use IsDownloadTitle. Fonts go to EnumElection slots.
        /// </summary>
        public void UseDefaultElectionViewModel(ElectionViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            ReadDefaultElectionViewModel();
            viewmodel.IsDirectVote = DefaultElectionViewModel.IsDirectVote;
            viewmodel.IsAutomaticDisplay = DefaultElectionViewModel.IsAutomaticDisplay;
            viewmodel.IsLasttime = DefaultElectionViewModel.IsLasttime;
            viewmodel.IsAnonymousVotes = DefaultElectionViewModel.IsAnonymousVotes;
            viewmodel.IsCheckBeforeVote = DefaultElectionViewModel.IsCheckBeforeVote;
            viewmodel.IsManualDisplay = DefaultElectionViewModel.IsManualDisplay;
            viewmodel.IsFirstTime = DefaultElectionViewModel.IsFirstTime;
            viewmodel.IsRealNameVotes = DefaultElectionViewModel.IsRealNameVotes;
            viewmodel.Calculation = DefaultElectionViewModel.Calculation;
            viewmodel.Shoudong = DefaultElectionViewModel.Shoudong;
            viewmodel.ElectiveMethod_1 = DefaultElectionViewModel.ElectiveMethod_1;
            viewmodel.ElectiveMethod_2 = DefaultElectionViewModel.ElectiveMethod_2;
            // Five fixed CandidateProjects values are copied in order from 1 to 5. Adding one
            // means changing both models, this method and the save method.
            viewmodel.CandidateProjects_1 = DefaultElectionViewModel.CandidateProjects_1;
            viewmodel.CandidateProjects_2 = DefaultElectionViewModel.CandidateProjects_2;
            viewmodel.CandidateProjects_3 = DefaultElectionViewModel.CandidateProjects_3;
            viewmodel.CandidateProjects_4 = DefaultElectionViewModel.CandidateProjects_4;
            viewmodel.CandidateProjects_5 = DefaultElectionViewModel.CandidateProjects_5;
            viewmodel.LimitMinutes = DefaultElectionViewModel.LimitMinutes;
            viewmodel.LimitSeconds = DefaultElectionViewModel.LimitSeconds;
            viewmodel.DisplayMode = DefaultElectionViewModel.DisplayMode;
            viewmodel.Tuxingbili = DefaultElectionViewModel.Tuxingbili;
            viewmodel.Alignment = DefaultElectionViewModel.Alignment;
            viewmodel.IsDownloadScoreSet = DefaultElectionViewModel.IsDownloadScoreSet;

            viewmodel.IsDisplayTitle_In = DefaultElectionViewModel.IsDisplayTitle_In;
            viewmodel.TitleString_In = DefaultElectionViewModel.TitleString_In;
            fonts[(int)EnumElection.Font_In_TitleString]._FontFamily = DefaultElectionViewModel.TitleFontFamily_In;
            fonts[(int)EnumElection.Font_In_TitleString]._FontStyle = DefaultElectionViewModel.TitleFontStyle_In;
            fonts[(int)EnumElection.Font_In_TitleString]._FontSize = DefaultElectionViewModel.TitleFontSize_In;
            fonts[(int)EnumElection.Font_In_TitleString].FontColor = DefaultElectionViewModel.TitleFontColor_In;
            fonts[(int)EnumElection.Font_In_TitleString].FontHeight = DefaultElectionViewModel.TitleFontHeight_In;

            viewmodel.IsDisplayText_In = DefaultElectionViewModel.IsDisplayText_In;
            viewmodel.TextInstead_In = DefaultElectionViewModel.TextInstead_In;
            fonts[(int)EnumElection.Font_In_Text]._FontFamily = DefaultElectionViewModel.TextInsteadFontFamily_In;
            fonts[(int)EnumElection.Font_In_Text]._FontStyle = DefaultElectionViewModel.TextInsteadFontStyle_In;
            fonts[(int)EnumElection.Font_In_Text]._FontSize = DefaultElectionViewModel.TextInsteadFontSize_In;
            fonts[(int)EnumElection.Font_In_Text].FontColor = DefaultElectionViewModel.TextInsteadFontColor_In;
            fonts[(int)EnumElection.Font_In_Text].FontHeight = DefaultElectionViewModel.TextInsteadFontHeight_In;

            // The candidate-projects element has a flag and a font slot but no text value.
            viewmodel.IsDisplayCandidateProjects_In = DefaultElectionViewModel.IsDisplayCandidateProjects_In;

            fonts[(int)EnumElection.Font_In_CandidateProjects]._FontFamily = DefaultElectionViewModel.CandidateProjectsFontFamily_In;
            fonts[(int)EnumElection.Font_In_CandidateProjects]._FontStyle = DefaultElectionViewModel.CandidateProjectsFontStyle_In;
            fonts[(int)EnumElection.Font_In_CandidateProjects]._FontSize = DefaultElectionViewModel.CandidateProjectsFontSize_In;
            fonts[(int)EnumElection.Font_In_CandidateProjects].FontColor = DefaultElectionViewModel.CandidateProjectsFontColor_In;
            fonts[(int)EnumElection.Font_In_CandidateProjects].FontHeight = DefaultElectionViewModel.CandidateProjectsFontHeight_In;

            // IsDisplayPoll has no slot and sits just before the voted-number element. The save
            // method copies it without a cast.
            viewmodel.IsDisplayPoll = DefaultElectionViewModel.IsDisplayPoll;
            viewmodel.IsDisplayvotednumber_In = DefaultElectionViewModel.IsDisplayvotednumber_In;
            viewmodel.Votednumberstring_In = DefaultElectionViewModel.Votednumberstring_In;
            fonts[(int)EnumElection.Font_In_Votednumber]._FontFamily = DefaultElectionViewModel.VotednumberFontFamily_In;
            fonts[(int)EnumElection.Font_In_Votednumber]._FontStyle = DefaultElectionViewModel.VotednumberFontStyle_In;
            fonts[(int)EnumElection.Font_In_Votednumber]._FontSize = DefaultElectionViewModel.VotednumberFontSize_In;
            fonts[(int)EnumElection.Font_In_Votednumber].FontColor = DefaultElectionViewModel.VotednumberFontColor_In;
            fonts[(int)EnumElection.Font_In_Votednumber].FontHeight = DefaultElectionViewModel.VotednumberFontHeight_In;

            viewmodel.IsDisplayunvotednumber_In = DefaultElectionViewModel.IsDisplayunvotednumber_In;
            viewmodel.Unvotednumberstring_In = DefaultElectionViewModel.Unvotednumberstring_In;
            fonts[(int)EnumElection.Font_In_Unvotednumber]._FontFamily = DefaultElectionViewModel.UnvotednumberFontFamily_In;
            fonts[(int)EnumElection.Font_In_Unvotednumber]._FontStyle = DefaultElectionViewModel.UnvotednumberFontStyle_In;
            fonts[(int)EnumElection.Font_In_Unvotednumber]._FontSize = DefaultElectionViewModel.UnvotednumberFontSize_In;
            fonts[(int)EnumElection.Font_In_Unvotednumber].FontColor = DefaultElectionViewModel.UnvotednumberFontColor_In;
            fonts[(int)EnumElection.Font_In_Unvotednumber].FontHeight = DefaultElectionViewModel.UnvotednumberFontHeight_In;

            viewmodel.IsDisplaythecountdown_In = DefaultElectionViewModel.IsDisplaythecountdown_In;
            fonts[(int)EnumElection.Font_In_Thecountdown]._FontFamily = DefaultElectionViewModel.ThecountdownFontFamily_In;
            fonts[(int)EnumElection.Font_In_Thecountdown]._FontStyle = DefaultElectionViewModel.ThecountdownFontStyle_In;
            fonts[(int)EnumElection.Font_In_Thecountdown]._FontSize = DefaultElectionViewModel.ThecountdownFontSize_In;
            fonts[(int)EnumElection.Font_In_Thecountdown].FontColor = DefaultElectionViewModel.ThecountdownFontColor_In;
            fonts[(int)EnumElection.Font_In_Thecountdown].FontHeight = DefaultElectionViewModel.ThecountdownFontHeight_In;

            viewmodel.VenuelayoutModel = DefaultElectionViewModel.VenuelayoutModel;
            viewmodel.HuichangTuxingbili = DefaultElectionViewModel.HuichangTuxingbili;

            // The End group starts here, using its own _End slots.
            viewmodel.IsDisplayTitle_End = DefaultElectionViewModel.IsDisplayTitle_End;
            viewmodel.TitleString_End = DefaultElectionViewModel.TitleString_End;
            fonts[(int)EnumElection.Font_End_TitleString]._FontFamily = DefaultElectionViewModel.TitleFontFamily_End;
            fonts[(int)EnumElection.Font_End_TitleString]._FontStyle = DefaultElectionViewModel.TitleFontStyle_End;
            fonts[(int)EnumElection.Font_End_TitleString]._FontSize = DefaultElectionViewModel.TitleFontSize_End;
            fonts[(int)EnumElection.Font_End_TitleString].FontColor = DefaultElectionViewModel.TitleFontColor_End;
            fonts[(int)EnumElection.Font_End_TitleString].FontHeight = DefaultElectionViewModel.TitleFontHeight_End;

            viewmodel.IsDisplayText_End = DefaultElectionViewModel.IsDisplayText_End;
            viewmodel.TextInstead_End = DefaultElectionViewModel.TextInstead_End;
            fonts[(int)EnumElection.Font_End_Text]._FontFamily = DefaultElectionViewModel.TextInsteadFontFamily_End;
            fonts[(int)EnumElection.Font_End_Text]._FontStyle = DefaultElectionViewModel.TextInsteadFontStyle_End;
            fonts[(int)EnumElection.Font_End_Text]._FontSize = DefaultElectionViewModel.TextInsteadFontSize_End;
            fonts[(int)EnumElection.Font_End_Text].FontColor = DefaultElectionViewModel.TextInsteadFontColor_End;
            fonts[(int)EnumElection.Font_End_Text].FontHeight = DefaultElectionViewModel.TextInsteadFontHeight_End;

            // The result element has a flag, a text and its own slot.
            viewmodel.IsDisplayResult = DefaultElectionViewModel.IsDisplayResult;
            viewmodel.ResultString = DefaultElectionViewModel.ResultString;
            fonts[(int)EnumElection.Font_End_Result]._FontFamily = DefaultElectionViewModel.ResultFontFamily_End;
            fonts[(int)EnumElection.Font_End_Result]._FontStyle = DefaultElectionViewModel.ResultFontStyle_End;
            fonts[(int)EnumElection.Font_End_Result]._FontSize = DefaultElectionViewModel.ResultFontSize_End;
            fonts[(int)EnumElection.Font_End_Result].FontColor = DefaultElectionViewModel.ResultFontColor_End;
            fonts[(int)EnumElection.Font_End_Result].FontHeight = DefaultElectionViewModel.ResultFontHeight_End;

            // The End candidate-projects element has a flag and fonts but no text.
            viewmodel.IsDisplayCandidateProjects_End = DefaultElectionViewModel.IsDisplayCandidateProjects_End;
            fonts[(int)EnumElection.Font_End_CandidateProjects]._FontFamily = DefaultElectionViewModel.CandidateProjectsFontFamily_End;
            fonts[(int)EnumElection.Font_End_CandidateProjects]._FontStyle = DefaultElectionViewModel.CandidateProjectsFontStyle_End;
            fonts[(int)EnumElection.Font_End_CandidateProjects]._FontSize = DefaultElectionViewModel.CandidateProjectsFontSize_End;
            fonts[(int)EnumElection.Font_End_CandidateProjects].FontColor = DefaultElectionViewModel.CandidateProjectsFontColor_End;
            fonts[(int)EnumElection.Font_End_CandidateProjects].FontHeight = DefaultElectionViewModel.CandidateProjectsFontHeight_End;

            // IsDisplayNumber_End and Number have no slot. The highest-value element after them
            // uses Font_End_Thehighest.
            viewmodel.IsDisplayNumber_End = DefaultElectionViewModel.IsDisplayNumber_End;
            viewmodel.Number = DefaultElectionViewModel.Number;
            viewmodel.IsDisplayThehighest = DefaultElectionViewModel.IsDisplayThehighest;
            viewmodel.ThehighestString = DefaultElectionViewModel.ThehighestString;
            fonts[(int)EnumElection.Font_End_Thehighest]._FontFamily = DefaultElectionViewModel.ThehighestFontFamily_End;
            fonts[(int)EnumElection.Font_End_Thehighest]._FontStyle = DefaultElectionViewModel.ThehighestFontStyle_End;
            fonts[(int)EnumElection.Font_End_Thehighest]._FontSize = DefaultElectionViewModel.ThehighestFontSize_End;
            fonts[(int)EnumElection.Font_End_Thehighest].FontColor = DefaultElectionViewModel.ThehighestFontColor_End;
            fonts[(int)EnumElection.Font_End_Thehighest].FontHeight = DefaultElectionViewModel.ThehighestFontHeight_End;

            // Backgrounds for both groups are read from ImageData and BackgroudColor and their
            // _End forms.
            viewmodel.UseImage = DefaultElectionViewModel.UseImage;
            viewmodel.BJImages = DefaultElectionViewModel.ImageData;
            viewmodel.BJYanse = DefaultElectionViewModel.BackgroudColor;
            viewmodel.UseImage_End = DefaultElectionViewModel.UseImage_End;
            viewmodel.BJImages_End = DefaultElectionViewModel.ImageData_End;
            viewmodel.BJYanse_End = DefaultElectionViewModel.BackgroudColor_End;
        }

        /// <summary>
        /// Copies the election view model and fonts back into DefaultElectionViewModel, seeding it
        /// from the resource when nothing is cached, then deletes and rewrites ElectionPath.
        /// </summary>
        public void SaveDefaultElectionViewModel(ElectionViewPageViewModel viewmodel, UserFontViewModel[] fonts)
        {
            if (DefaultElectionViewModel == null)
            {
                DefaultElectionViewModel = JsonHelper.GetDeserializeObject<DefaultElectionViewModel>(Properties.Resources.DefalutElectionJson);
            }
            DefaultElectionViewModel.IsDirectVote = (bool)viewmodel.IsDirectVote;
            DefaultElectionViewModel.IsAutomaticDisplay = (bool)viewmodel.IsAutomaticDisplay;
            DefaultElectionViewModel.IsLasttime = (bool)viewmodel.IsLasttime;
            DefaultElectionViewModel.IsAnonymousVotes = (bool)viewmodel.IsAnonymousVotes;
            DefaultElectionViewModel.IsCheckBeforeVote = (bool)viewmodel.IsCheckBeforeVote;
            DefaultElectionViewModel.IsManualDisplay = (bool)viewmodel.IsManualDisplay;
            DefaultElectionViewModel.IsFirstTime = (bool)viewmodel.IsFirstTime;
            DefaultElectionViewModel.IsRealNameVotes = (bool)viewmodel.IsRealNameVotes;
            // The election's numeric options are copied without ?? fallbacks, unlike the vote and
            // score saves. Calculation, LimitMinutes, LimitSeconds, DisplayMode and Alignment are
            // stored exactly as the view model holds them.
            DefaultElectionViewModel.Calculation = viewmodel.Calculation;
            DefaultElectionViewModel.Shoudong = viewmodel.Shoudong;
            DefaultElectionViewModel.ElectiveMethod_1 = viewmodel.ElectiveMethod_1;
            DefaultElectionViewModel.ElectiveMethod_2 = viewmodel.ElectiveMethod_2;
            DefaultElectionViewModel.CandidateProjects_1 = viewmodel.CandidateProjects_1;
            DefaultElectionViewModel.CandidateProjects_2 = viewmodel.CandidateProjects_2;
            DefaultElectionViewModel.CandidateProjects_3 = viewmodel.CandidateProjects_3;
            DefaultElectionViewModel.CandidateProjects_4 = viewmodel.CandidateProjects_4;
            DefaultElectionViewModel.CandidateProjects_5 = viewmodel.CandidateProjects_5;
            DefaultElectionViewModel.LimitMinutes = viewmodel.LimitMinutes;
            DefaultElectionViewModel.LimitSeconds = viewmodel.LimitSeconds;
            DefaultElectionViewModel.DisplayMode = viewmodel.DisplayMode;
            DefaultElectionViewModel.Tuxingbili = viewmodel.Tuxingbili;
            DefaultElectionViewModel.Alignment = viewmodel.Alignment;
            // IsDownloadScoreSet is cast to bool, like the general flags above.
            DefaultElectionViewModel.IsDownloadScoreSet = (bool)viewmodel.IsDownloadScoreSet;

            DefaultElectionViewModel.IsDisplayTitle_In = (bool)viewmodel.IsDisplayTitle_In;
            DefaultElectionViewModel.TitleString_In = viewmodel.TitleString_In;
            DefaultElectionViewModel.TitleFontFamily_In = fonts[(int)EnumElection.Font_In_TitleString]._FontFamily;
            DefaultElectionViewModel.TitleFontStyle_In = fonts[(int)EnumElection.Font_In_TitleString]._FontStyle;
            DefaultElectionViewModel.TitleFontSize_In = fonts[(int)EnumElection.Font_In_TitleString]._FontSize;
            DefaultElectionViewModel.TitleFontColor_In = fonts[(int)EnumElection.Font_In_TitleString].FontColor;
            DefaultElectionViewModel.TitleFontHeight_In = fonts[(int)EnumElection.Font_In_TitleString].FontHeight;

            DefaultElectionViewModel.IsDisplayText_In = (bool)viewmodel.IsDisplayText_In;
            DefaultElectionViewModel.TextInstead_In = viewmodel.TextInstead_In;
            DefaultElectionViewModel.TextInsteadFontFamily_In = fonts[(int)EnumElection.Font_In_Text]._FontFamily;
            DefaultElectionViewModel.TextInsteadFontStyle_In = fonts[(int)EnumElection.Font_In_Text]._FontStyle;
            DefaultElectionViewModel.TextInsteadFontSize_In = fonts[(int)EnumElection.Font_In_Text]._FontSize;
            DefaultElectionViewModel.TextInsteadFontColor_In = fonts[(int)EnumElection.Font_In_Text].FontColor;
            DefaultElectionViewModel.TextInsteadFontHeight_In = fonts[(int)EnumElection.Font_In_Text].FontHeight;

            // The candidate-projects flag is cast and only its fonts are saved, because it has no
            // text value.
            DefaultElectionViewModel.IsDisplayCandidateProjects_In = (bool)viewmodel.IsDisplayCandidateProjects_In;
            DefaultElectionViewModel.CandidateProjectsFontFamily_In = fonts[(int)EnumElection.Font_In_CandidateProjects]._FontFamily;
            DefaultElectionViewModel.CandidateProjectsFontStyle_In = fonts[(int)EnumElection.Font_In_CandidateProjects]._FontStyle;
            DefaultElectionViewModel.CandidateProjectsFontSize_In = fonts[(int)EnumElection.Font_In_CandidateProjects]._FontSize;
            DefaultElectionViewModel.CandidateProjectsFontColor_In = fonts[(int)EnumElection.Font_In_CandidateProjects].FontColor;
            DefaultElectionViewModel.CandidateProjectsFontHeight_In = fonts[(int)EnumElection.Font_In_CandidateProjects].FontHeight;

            // IsDisplayPoll is copied without a cast, while the neighbouring flags are cast to
            // bool.
            DefaultElectionViewModel.IsDisplayPoll = viewmodel.IsDisplayPoll;
            DefaultElectionViewModel.IsDisplayvotednumber_In = (bool)viewmodel.IsDisplayvotednumber_In;
            DefaultElectionViewModel.Votednumberstring_In = viewmodel.Votednumberstring_In;
            DefaultElectionViewModel.VotednumberFontFamily_In = fonts[(int)EnumElection.Font_In_Votednumber]._FontFamily;
            DefaultElectionViewModel.VotednumberFontStyle_In = fonts[(int)EnumElection.Font_In_Votednumber]._FontStyle;
            DefaultElectionViewModel.VotednumberFontSize_In = fonts[(int)EnumElection.Font_In_Votednumber]._FontSize;
            DefaultElectionViewModel.VotednumberFontColor_In = fonts[(int)EnumElection.Font_In_Votednumber].FontColor;
            DefaultElectionViewModel.VotednumberFontHeight_In = fonts[(int)EnumElection.Font_In_Votednumber].FontHeight;

            DefaultElectionViewModel.IsDisplayunvotednumber_In = (bool)viewmodel.IsDisplayunvotednumber_In;
            DefaultElectionViewModel.Unvotednumberstring_In = viewmodel.Unvotednumberstring_In;
            DefaultElectionViewModel.UnvotednumberFontFamily_In = fonts[(int)EnumElection.Font_In_Unvotednumber]._FontFamily;
            DefaultElectionViewModel.UnvotednumberFontStyle_In = fonts[(int)EnumElection.Font_In_Unvotednumber]._FontStyle;
            DefaultElectionViewModel.UnvotednumberFontSize_In = fonts[(int)EnumElection.Font_In_Unvotednumber]._FontSize;
            DefaultElectionViewModel.UnvotednumberFontColor_In = fonts[(int)EnumElection.Font_In_Unvotednumber].FontColor;
            DefaultElectionViewModel.UnvotednumberFontHeight_In = fonts[(int)EnumElection.Font_In_Unvotednumber].FontHeight;

            DefaultElectionViewModel.IsDisplaythecountdown_In = (bool)viewmodel.IsDisplaythecountdown_In;
            DefaultElectionViewModel.ThecountdownFontFamily_In = fonts[(int)EnumElection.Font_In_Thecountdown]._FontFamily;
            DefaultElectionViewModel.ThecountdownFontStyle_In = fonts[(int)EnumElection.Font_In_Thecountdown]._FontStyle;
            DefaultElectionViewModel.ThecountdownFontSize_In = fonts[(int)EnumElection.Font_In_Thecountdown]._FontSize;
            DefaultElectionViewModel.ThecountdownFontColor_In = fonts[(int)EnumElection.Font_In_Thecountdown].FontColor;
            DefaultElectionViewModel.ThecountdownFontHeight_In = fonts[(int)EnumElection.Font_In_Thecountdown].FontHeight;

            DefaultElectionViewModel.VenuelayoutModel = (bool)viewmodel.VenuelayoutModel;
            DefaultElectionViewModel.HuichangTuxingbili = viewmodel.HuichangTuxingbili;

            // The End group is saved from the _End slots.
            DefaultElectionViewModel.IsDisplayTitle_End = (bool)viewmodel.IsDisplayTitle_End;
            DefaultElectionViewModel.TitleString_End = viewmodel.TitleString_End;
            DefaultElectionViewModel.TitleFontFamily_End = fonts[(int)EnumElection.Font_End_TitleString]._FontFamily;
            DefaultElectionViewModel.TitleFontStyle_End = fonts[(int)EnumElection.Font_End_TitleString]._FontStyle;
            DefaultElectionViewModel.TitleFontSize_End = fonts[(int)EnumElection.Font_End_TitleString]._FontSize;
            DefaultElectionViewModel.TitleFontColor_End = fonts[(int)EnumElection.Font_End_TitleString].FontColor;
            DefaultElectionViewModel.TitleFontHeight_End = fonts[(int)EnumElection.Font_End_TitleString].FontHeight;

            DefaultElectionViewModel.IsDisplayText_End = (bool)viewmodel.IsDisplayText_End;
            DefaultElectionViewModel.TextInstead_End = viewmodel.TextInstead_End;
            DefaultElectionViewModel.TextInsteadFontFamily_End = fonts[(int)EnumElection.Font_End_Text]._FontFamily;
            DefaultElectionViewModel.TextInsteadFontStyle_End = fonts[(int)EnumElection.Font_End_Text]._FontStyle;
            DefaultElectionViewModel.TextInsteadFontSize_End = fonts[(int)EnumElection.Font_End_Text]._FontSize;
            DefaultElectionViewModel.TextInsteadFontColor_End = fonts[(int)EnumElection.Font_End_Text].FontColor;
            DefaultElectionViewModel.TextInsteadFontHeight_End = fonts[(int)EnumElection.Font_End_Text].FontHeight;

            DefaultElectionViewModel.IsDisplayResult = (bool)viewmodel.IsDisplayResult;
            DefaultElectionViewModel.ResultString = viewmodel.ResultString;
            DefaultElectionViewModel.ResultFontFamily_End = fonts[(int)EnumElection.Font_End_Result]._FontFamily;
            DefaultElectionViewModel.ResultFontStyle_End = fonts[(int)EnumElection.Font_End_Result]._FontStyle;
            DefaultElectionViewModel.ResultFontSize_End = fonts[(int)EnumElection.Font_End_Result]._FontSize;
            DefaultElectionViewModel.ResultFontColor_End = fonts[(int)EnumElection.Font_End_Result].FontColor;
            DefaultElectionViewModel.ResultFontHeight_End = fonts[(int)EnumElection.Font_End_Result].FontHeight;

            DefaultElectionViewModel.IsDisplayCandidateProjects_End = (bool)viewmodel.IsDisplayCandidateProjects_End;
            DefaultElectionViewModel.CandidateProjectsFontFamily_End = fonts[(int)EnumElection.Font_End_CandidateProjects]._FontFamily;
            DefaultElectionViewModel.CandidateProjectsFontStyle_End = fonts[(int)EnumElection.Font_End_CandidateProjects]._FontStyle;
            DefaultElectionViewModel.CandidateProjectsFontSize_End = fonts[(int)EnumElection.Font_End_CandidateProjects]._FontSize;
            DefaultElectionViewModel.CandidateProjectsFontColor_End = fonts[(int)EnumElection.Font_End_CandidateProjects].FontColor;
            DefaultElectionViewModel.CandidateProjectsFontHeight_End = fonts[(int)EnumElection.Font_End_CandidateProjects].FontHeight;

            // IsDisplayNumber_End is copied without a cast, unlike IsDisplayThehighest just below.
            // Number is stored unchanged.
            DefaultElectionViewModel.IsDisplayNumber_End = viewmodel.IsDisplayNumber_End;
            DefaultElectionViewModel.Number = viewmodel.Number;
            DefaultElectionViewModel.IsDisplayThehighest = (bool)viewmodel.IsDisplayThehighest;
            DefaultElectionViewModel.ThehighestString = viewmodel.ThehighestString;
            DefaultElectionViewModel.ThehighestFontFamily_End = fonts[(int)EnumElection.Font_End_Thehighest]._FontFamily;
            DefaultElectionViewModel.ThehighestFontStyle_End = fonts[(int)EnumElection.Font_End_Thehighest]._FontStyle;
            DefaultElectionViewModel.ThehighestFontSize_End = fonts[(int)EnumElection.Font_End_Thehighest]._FontSize;
            DefaultElectionViewModel.ThehighestFontColor_End = fonts[(int)EnumElection.Font_End_Thehighest].FontColor;
            DefaultElectionViewModel.ThehighestFontHeight_End = fonts[(int)EnumElection.Font_End_Thehighest].FontHeight;

            DefaultElectionViewModel.UseImage = viewmodel.UseImage;
            DefaultElectionViewModel.ImageData = viewmodel.BJImages;
            DefaultElectionViewModel.BackgroudColor = viewmodel.BJYanse;
            DefaultElectionViewModel.UseImage_End = viewmodel.UseImage_End;
            DefaultElectionViewModel.ImageData_End = viewmodel.BJImages_End;
            DefaultElectionViewModel.BackgroudColor_End = viewmodel.BJYanse_End;
            // The folder is rechecked before the file operations.
            CheckDirectoryExists();
            // The old file is deleted and then written anew. A failure between the two steps
            // leaves no election file until the next load reseeds it.
            if (File.Exists(ElectionPath))
            {
                File.Delete(ElectionPath);
            }
            // The whole cached model is serialized, so properties not assigned here keep their
            // earlier values.
            string json = JsonHelper.GetJson(DefaultElectionViewModel);
            File.WriteAllText(ElectionPath, json);
        }
        #endregion
    }
}
