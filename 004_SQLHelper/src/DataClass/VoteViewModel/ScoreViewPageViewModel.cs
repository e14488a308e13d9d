/*
 * Holds the settings of one scoring-vote scheme as a serializable WPF view model: identity and
 * text fields, voting switches, the scoring method with five score slots and a time limit, a
 * sign-in binding, and big-screen display options for the in-progress (_In) and result (_End)
 * pages. Almost every property is a backing field plus a setter that stores the value and calls
 * OnPropertyChanged, and that method sets the dirty flag Xiugai. Once something subscribes to
 * PropertyChanged, any notifying setter marks the scheme modified and raises a Xiugai change
 * before its own. With no subscriber, setters only store values, so the constructor's defaults,
 * and values assigned before binding, leave Xiugai false. The auto-properties never notify and
 * never mark the scheme modified, and the constructor reads default texts from application
 * resources.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace SQLHelper.DataClass.VoteViewModel
{
    /// <summary>
    /// 打分投票方案
    /// </summary>

    [Serializable]
    public class ScoreViewPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field of Shijitprs, declared apart from its property; it is 0 until the
        /// constructor sets it to 10.
        /// </summary>
        private int shijitprs;

        #region === === 【当投票方案正确被加载进来 或者 创建时  为True   当界面操作后 控件自动在界面线程改为True】
        /// <summary>
        /// 知否被修改
        /// </summary>
        private bool xiugai = false;
        /// <summary>
        /// Dirty flag that starts false. OnPropertyChanged turns it true whenever another property
        /// notifies while a handler is attached. Nothing in this class sets it back to false; only
        /// a direct assignment from outside does that.
        /// </summary>
        public bool Xiugai
        {
            get
            {
                return this.xiugai;
            }
            set
            {
                // This guard ends the recursion. OnPropertyChanged, called below, assigns Xiugai
                // again, and that second assignment returns here instead of raising another event.
                if (xiugai == value)
                {
                    return;
                }

                this.xiugai = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Xiugai"));
            }
        }

        #endregion


        #region  ============================色系【编号  名称  备注】=============================
        private string serialNumber = string.Empty;
        //string serialNumber 是编号 en【SerialNumber】 cn【编号】
        //投票方案的编号 就是数据库的主键 但是为了统一 命名为 SerialNumber 和其他界面的编号命名相同

        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            // Unlike the setters for Xiugai, Calculation and HuichangTuxingbili, this setter and
            // most others raise a change even when the value is the same. So, with a subscriber
            // attached, re-assigning an identical SerialNumber still marks the scheme modified.
            set
            {
                this.serialNumber = value;

                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }

        private string appellation = string.Empty; //appellation 称谓 名称 en【Appellation】 cn【名称】
        public string Appellation
        {
            get
            {
                return this.appellation;
            }
            set
            {
                this.appellation = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }

        private string remark = string.Empty; // remark 备注 en【Remark】 cn【备注】
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }
        #endregion
        #region  =================================投票设置===============================
        /// <summary>
        /// The field starts false, but the constructor sets IsDirectVote to true, so a new instance
        /// reports true. Like the other Nullable&lt;bool&gt; settings, it also accepts null, and no
        /// setter here rejects it.
        /// </summary>
        private Nullable<bool> isDirectVote = false; //绑定是否直接开票  en【IsDirectVote】 cn【是否直接开票】
        /// <summary>
        /// 会场大屏幕和支持终端是不是_同时发起投票
        /// </summary>
        public Nullable<bool> IsDirectVote
        {
            get
            {
                return this.isDirectVote;
            }
            set
            {
                this.isDirectVote = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDirectVote"));
            }
        }




        private Nullable<bool> isCheckBeforeVote = false;// 绑定是否严格检查开票前  en【IsCheckBeforeVote】 cn【是否严格检查开票前】
        public Nullable<bool> IsCheckBeforeVote
        {
            get
            {
                return this.isCheckBeforeVote;
            }
            set
            {
                this.isCheckBeforeVote = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsCheckBeforeVote"));
            }
        }


        /// <summary>
        /// IsAutomaticDisplay and IsManualDisplay are separate flags, and neither setter changes
        /// the other. Any exclusivity between them is left to the caller; the constructor sets them
        /// to true and false.
        /// </summary>
        private Nullable<bool> isAutomaticDisplay = false; //绑定是否自动显示投票结果 en【IsAutomaticDisplay】 cn【是否自动显示投票结果 】
        /// <summary>
        /// 会场大屏幕是不是自动显示投票结果
        /// </summary>
        public Nullable<bool> IsAutomaticDisplay
        {
            get
            {
                return this.isAutomaticDisplay;
            }
            set
            {
                this.isAutomaticDisplay = value;
               
                OnPropertyChanged(new PropertyChangedEventArgs("IsAutomaticDisplay"));

            }
        }


        private Nullable<bool> isManualDisplay = false; //绑定是否手动触发投票结果 en【IsManualDisplay】 cn【是否手动触发投票结果】
        /// <summary>
        /// 会场大屏幕是不是需要手动触发投票结果
        /// </summary>
        public Nullable<bool> IsManualDisplay
        {
            get
            {
                return this.isManualDisplay;
            }
            set
            {
                this.isManualDisplay = value;



                OnPropertyChanged(new PropertyChangedEventArgs("IsManualDisplay"));

            }
        }



        /// <summary>
        /// IsLasttime and IsFirstTime are also unlinked. The constructor sets them to true and
        /// false, but setting one later does not clear the other.
        /// </summary>
        private Nullable<bool> isLasttime = false;// 绑定是否允许多轮投票[最后一轮]  en【IsLasttime】 cn【是否允许多轮投票[最后一轮]】
        public Nullable<bool> IsLasttime
        {
            get
            {
                return this.isLasttime;
            }
            set
            {
                this.isLasttime = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsLasttime"));
            }
        }

        private Nullable<bool> isFirstTime = false;//绑定是否只允许投票一次  en【IsFirstTime】 cn【是否只允许投票一次】
        public Nullable<bool> IsFirstTime
        {
            get
            {
                return this.isFirstTime;
            }
            set
            {
                this.isFirstTime = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsFirstTime"));
            }
        }


        /// <summary>
        /// IsAnonymousVotes and IsRealNameVotes are stored independently. The constructor sets them
        /// to true and false, but nothing keeps them opposite after that.
        /// </summary>
        private Nullable<bool> isAnonymousVotes = false;
        public Nullable<bool> IsAnonymousVotes
        {
            get
            {
                return this.isAnonymousVotes;
            }
            set
            {
                this.isAnonymousVotes = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsAnonymousVotes"));

            }
        }


        private Nullable<bool> isRealNameVotes = false;
        public Nullable<bool> IsRealNameVotes
        {
            get
            {
                return this.isRealNameVotes;

            }
            set
            {
                this.isRealNameVotes = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsRealNameVotes"));

            }
        }



        #endregion
        #region  =================================打分设置===============================
        /// <summary>
        /// The constructor sets 2. Neither the setter nor anything else in this class keeps the
        /// value within 0 to 3, and null is accepted.
        /// </summary>
        private Nullable<int> calculation = 0; //绑定计分方式 en【Calculation】 cn【计分方式】
        /// <summary>
        /// 0[求和]   1[平均]  2[去掉最高分和最低分求和]  3[去掉最高分和最低分平均]
        /// </summary>
        public Nullable<int> Calculation
        {
            get
            {
                return this.calculation;
            }
            set
            {
                // This is a lifted Nullable comparison: null equals null, and null differs from 0.
                // So replacing 0 with null stores and notifies, while assigning an equal value
                // returns without marking the scheme modified.
                if (this.calculation == value)
                {
                    return;
                }
                this.calculation = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Calculation"));
            }
        }



        /// <summary>
        /// The five score slots are independent Nullable&lt;int&gt; values. Nothing here keeps them
        /// ascending or within a range. The constructor fills them with 0, 25, 50, 75 and 100,
        /// which replaces the field initializers' zeros.
        /// </summary>
        private Nullable<int> scoreSet_1 = 0; //绑定打分项设置中1号分(最低分) en【ScoreSet_1】 cn【打分项设置中1号分(最低分)】
        /// <summary>
        /// 打分项设置中1号分(最低分)
        /// </summary>
        public Nullable<int> ScoreSet_1
        {
            get
            {
                return this.scoreSet_1;
            }
            set
            {
                this.scoreSet_1 = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_1"));
            }
        }

        private Nullable<int> scoreSet_2 = 0; //绑定打分项设置中2号分(25分) en【 ScoreSet_2】 cn【打分项设置中2号分(25分)】
        /// <summary>
        /// 打分项设置中2号分(25分)
        /// </summary>
        public Nullable<int> ScoreSet_2
        {
            get
            {
                return this.scoreSet_2;
            }
            set
            {
                this.scoreSet_2 = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_2"));
            }
        }

        private Nullable<int> scoreSet_3 = 0; //绑定打分项设置中3号分(50分) en【ScoreSet_3】 cn【打分项设置中3号分(50分)】
        /// <summary>
        /// 打分项设置中3号分(50分)
        /// </summary>
        public Nullable<int> ScoreSet_3
        {
            get
            {
                return this.scoreSet_3;
            }
            set
            {
                this.scoreSet_3 = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_3"));
            }
        }

        private Nullable<int> scoreSet_4 = 0; //绑定打分项设置中4号分(75分)  en【ScoreSet_4】 cn【打分项设置中4号分(75分)】
        /// <summary>
        /// 打分项设置中4号分(75分)
        /// </summary>
        public Nullable<int> ScoreSet_4
        {
            get
            {
                return this.scoreSet_4;
            }
            set
            {
                this.scoreSet_4 = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_4"));
            }
        }

        private Nullable<int> scoreSet_5 = 0; //绑定打分项设置中5号分(最高分) en【ScoreSet_5】 cn【打分项设置中5号分(最高分)】
        /// <summary>
        /// 打分项设置中5号分(最高分)
        /// </summary>
        public Nullable<int> ScoreSet_5
        {
            get
            {
                return this.scoreSet_5;
            }
            set
            {
                this.scoreSet_5 = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_5"));
            }
        }

        /// <summary>
        /// The time limit is held as two separate numbers. Nothing converts 90 seconds into 1
        /// minute 30, and nothing rejects negative or null values, so any combining of minutes and
        /// seconds happens where they are read.
        /// </summary>
        private Nullable<int> limitMinutes = 0;//时间限制== 分钟  en【LimitMinutes】 cn【时间限制==分钟】
        public Nullable<int> LimitMinutes
        {
            get
            {
                return this.limitMinutes;
            }
            set
            {
                this.limitMinutes = value;

                OnPropertyChanged(new PropertyChangedEventArgs("LimitMinutes"));
            }
        }


        private Nullable<int> limitSeconds = 0;//时间限制== 秒  en【LimitSeconds】 cn【时间限制==秒】
        public Nullable<int> LimitSeconds
        {
            get
            {
                return this.limitSeconds;
            }
            set
            {
                this.limitSeconds = value;

                OnPropertyChanged(new PropertyChangedEventArgs("LimitSeconds"));
            }
        }



        #endregion
        #region ====================== === === === === === === === === === === === === === === ===  2015.请增加 签到绑定
        /// <summary>
        /// This is a notifying string that the constructor leaves empty.
        /// </summary>
        private string signBinding = string.Empty;

        public string SignBinding
        {
            get
            {
                return this.signBinding;
            }
            set
            {
                this.signBinding = value;

                OnPropertyChanged(new PropertyChangedEventArgs("SignBinding"));
            }
        }

        /// <summary>
        /// 签到编号
        /// </summary>
        public string signID
        {
            // signID is an auto-property with no notification, so changing it neither updates
            // bindings nor marks Xiugai. This class does not tie it to SignBinding.
            get;

            set;
        }
        #endregion

        #region ========================大屏参数设置  开始 === === === === === === === === === === === === === === ===

        /// <summary>
        /// Display-mode code for the big screen, which the constructor sets to 1. Besides its own
        /// setter, IsDisplayvotednumber_In also raises a change under this name.
        /// </summary>
        private Nullable<int> alignment = 0;//大屏显示方式[上下窗]
        public Nullable<int> Alignment
        {
            get
            {
                return this.alignment;
            }
            set
            {
                this.alignment = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
            }
        }

        /// <summary>
        /// Both download switches start true in their initializers, and the constructor does not
        /// assign them.
        /// </summary>
        private Nullable<bool> isDownloadTitle = true;//表决是否下载 题目
        public Nullable<bool> IsDownloadTitle
        {
            get
            {
                return this.isDownloadTitle;
            }
            set
            {
                this.isDownloadTitle = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadTitle"));
            }
        }
        private Nullable<bool> isDownloadScoreSet = true;//表决是否下载 1.表决项
        public Nullable<bool> IsDownloadScoreSet
        {
            get
            {
                return this.isDownloadScoreSet;
            }
            set
            {
                this.isDownloadScoreSet = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadScoreSet"));
            }
        }

        /// <summary>
        /// Each _In flag and its text are stored independently, so turning a flag off keeps the
        /// text that goes with it. The constructor leaves this flag false and sets the title to an
        /// empty string.
        /// </summary>
        private Nullable<bool> isDisplayTitle_In = false;//显示题目  投票中
        public Nullable<bool> IsDisplayTitle_In
        {
            get
            {
                return this.isDisplayTitle_In;
            }
            set
            {
                this.isDisplayTitle_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }



        private string titleString_In = string.Empty;


        /// <summary>
        /// Gets or sets as 计分 
        /// </summary>
        public string TitleString_In
        {
            get
            {
                return this.titleString_In;
            }
            set
            {
                this.titleString_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_In"));
            }
        }

        /// <summary>
        /// The constructor turns this on and fills TextInstead_In from a resource.
        /// </summary>
        private Nullable<bool> isDisplayText_In = false;//显示文字 投票中
        public Nullable<bool> IsDisplayText_In
        {
            get
            {
                return this.isDisplayText_In;
            }
            set
            {
                this.isDisplayText_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }


        private string textInstead_In = string.Empty;
        /// <summary>
        /// 文字替代:请打开代表器:15位密码:22,现在开始表决。
        /// </summary>
        public string TextInstead_In
        {
            get
            {
                return this.textInstead_In;
            }
            set
            {
                this.textInstead_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_In"));
            }
        }





        /// <summary>
        /// The constructor sets this to true and fills Votednumberstring_In from a resource.
        /// </summary>
        private Nullable<bool> isDisplayvotednumber_In = false;//显示 投票人数 投票中
        public Nullable<bool> IsDisplayvotednumber_In
        {
            get
            {
                return this.isDisplayvotednumber_In;
            }
            set
            {
                this.isDisplayvotednumber_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayvotednumber_In"));
                // This setter also raises a change for Alignment without altering its value, so
                // anything bound to Alignment re-reads it whenever this flag is assigned.
                OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
            }
        }


        private string votednumberstring_In = string.Empty;
        /// <summary>
        /// 已投票人数串   在   已投票人数
        /// </summary>
        public string Votednumberstring_In
        {
            get
            {
                return this.votednumberstring_In;
            }
            set
            {
                this.votednumberstring_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Votednumberstring_In"));
            }
        }



        /// <summary>
        /// This flag is set true by the constructor, and its label text below comes from a
        /// resource.
        /// </summary>
        private Nullable<bool> isDisplayunvotednumber_In = false;//显示 未投票人数 投票中
        public Nullable<bool> IsDisplayunvotednumber_In
        {
            get
            {
                return this.isDisplayunvotednumber_In;
            }
            set
            {
                this.isDisplayunvotednumber_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayunvotednumber_In"));
            }
        }
        private string unvotednumberstring_In = string.Empty;
        /// <summary>
        /// 未投票上传  在  未投票人数
        /// </summary>
        public string Unvotednumberstring_In
        {
            get
            {
                return this.unvotednumberstring_In;
            }
            set
            {
                this.unvotednumberstring_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Unvotednumberstring_In"));
            }
        }





        /// <summary>
        /// 潜在的共有的   用于本方案中的所有参会单位
        /// </summary>
        public string UserName
        {
            // This is an auto-property: it gets no notification and no constructor default, so it
            // stays null until assigned and never marks Xiugai.
            get;
            set;
        }

        /// <summary>
        /// 潜在的共有的  最后一次被修改时间   控制界面的算时间  已用时间
        /// </summary>
        public DateTime UsedDatetime
        {
            // Until assigned, the value is DateTime.MinValue, because the constructor does not set
            // it. Assigning it raises no notification and leaves Xiugai untouched.
            get;
            set;
        }

        /// <summary>
        /// Notifying wrapper over the shijitprs field declared at the top of the class; the
        /// constructor assigns 10.
        /// </summary>
        public int Shijitprs
        {
            get
            {
                return this.shijitprs;
            }
            set
            {
                this.shijitprs = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Shijitprs"));
            }
        }

        /// <summary>
        /// 唯一ID 方案两个使用者需要用它 区别
        /// 还是用其他编码方式吧  编号 和 ID 的区别
        /// 编号 的位数是固定的  ID 可改
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// 唯一ID 方案两个使用者需要用它 区别
        /// 还是用其他编码方式吧  编号 和 ID 的区别
        /// 编号 的位数是固定的  ID 可改
        /// </summary>
        public string ID
        {
            // ID and SerialNumber are separate strings. Neither setter copies into the other, and
            // neither checks uniqueness or length.
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }
        #region  ================================ 结束页面=============================

        /// <summary>
        /// In the result-page group, the constructor sets the title flag false, the text flag true,
        /// and the score, gross, average and headcount flags true.
        /// </summary>
        private Nullable<bool> isDisplayTitle_End = false;//显示题目  投票结果
        public Nullable<bool> IsDisplayTitle_End
        {
            get
            {
                return this.isDisplayTitle_End;
            }
            set
            {
                this.isDisplayTitle_End = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }



        private string titleString_End = string.Empty;


        /// <summary>
        /// Gets or sets as 计分 
        /// </summary>
        public string TitleString_End
        {
            get
            {
                return this.titleString_End;
            }
            set
            {
                // The constructor resets this to an empty string; nothing ties its content to
                // IsDisplayTitle_End.
                this.titleString_End = value;


                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_End"));
            }
        }

        private Nullable<bool> isDisplayText_End = false;//显示文字 投票结果
        public Nullable<bool> IsDisplayText_End
        {
            get
            {
                return this.isDisplayText_End;
            }
            set
            {
                this.isDisplayText_End = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }


        private string textInstead_End = string.Empty;
        /// <summary>
        /// 文字替代:请打开代表器:15位密码:22,现在开始表决。
        /// </summary>
        public string TextInstead_End
        {
            get
            {
                return this.textInstead_End;
            }
            set
            {
                this.textInstead_End = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_End"));
            }
        }





        /// <summary>
        /// IsDisplayScores is the result-page flag. IsDisplayscore further down differs only in
        /// letter case and is a separate in-progress flag. Because change names are raised as
        /// literal strings, bindings must match the exact spelling.
        /// </summary>
        private Nullable<bool> isDisplayScores = false;//显示计分 投票结果
        public Nullable<bool> IsDisplayScores
        {
            get
            {
                return this.isDisplayScores;
            }
            set
            {

             

                this.isDisplayScores = value;


                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayScores"));
            }
        }


        /// <summary>
        /// The constructor fills this from a resource as the label for the result scores.
        /// </summary>
        private string scoresString = string.Empty;
        
        public string ScoresString
        {
            get
            {
                return this.scoresString;
            }
            set
            {
                this.scoresString = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ScoresString"));
            }
        }


         /// <summary>
         /// The gross, average and headcount flags start true both in their field initializers and
         /// in the constructor.
         /// </summary>
         private Nullable<bool> isDisplayGrossScore = true;//显示总分
        public Nullable<bool> IsDisplayGrossScore
        {
            get
            {
                return this.isDisplayGrossScore;
            }
            set
            {
                this.isDisplayGrossScore = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayGrossScore"));
            }
        }

        private Nullable<bool> isDisplayAverageScore = true;//显示平均分
        public Nullable<bool> IsDisplayAverageScore
        {
            get
            {
                return this.isDisplayAverageScore;
            }
            set
            {
                this.isDisplayAverageScore = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayAverageScore"));
            }
        }

        private Nullable<bool> isDisplayHeadcount = true;//显示人数
        public Nullable<bool> IsDisplayHeadcount
        {
            get
            {
                return this.isDisplayHeadcount;
            }
            set
            {
                this.isDisplayHeadcount = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayHeadcount"));
            }
        }
        #endregion

        /// <summary>
        /// UseImage and UseImage_End are plain auto-properties; the constructor sets both false.
        /// They raise no change and never mark Xiugai.
        /// </summary>
        public bool UseImage
        {
            get;
            set;
        }

        public bool UseImage_End
        {
            get;
            set;
        }


        /// <summary>
        /// These hold background image bytes for each page. The constructor leaves them null, they
        /// are carried along when the object is serialized, and they raise no change.
        /// </summary>
        public byte[] BJImages
        {
            get;
            set;
        }

        public byte[] BJImages_End
        {
            get;
            set;
        }

        /// <summary>
        /// Background colour text for each page. The constructor copies the same
        /// TheColorString.Backgroud value into both, and assigning either later does not notify.
        /// </summary>
        public string BJYanse
        {
            get;
            set;
        }

        public string BJYanse_End
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor does not assign this, so it keeps the initializer value false.
        /// </summary>
        private Nullable<bool> isDisplaythecountdown_In = false;//显示计时
        public Nullable<bool> IsDisplaythecountdown_In
        {
            get
            {
                return this.isDisplaythecountdown_In;
            }
            set
            {
                this.isDisplaythecountdown_In = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_In"));
            }
        }

        /// <summary>
        /// In-progress score flag; the constructor sets it true, unlike its field initializer.
        /// </summary>
        private Nullable<bool> isDisplayscore = false;//显示计分 投票中
        public Nullable<bool> IsDisplayscore
        {
            get
            {
                return this.isDisplayscore;
            }
            set
            {
                this.isDisplayscore = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayscore"));
            }
        }

        /// <summary>
        /// The constructor does not set this, so a new scheme starts with it false.
        /// </summary>
        private Nullable<bool> venuelayoutmodel = false;//会场布局模式
        public Nullable<bool> VenuelayoutModel
        {
            get
            {
                return this.venuelayoutmodel;
            }
            set
            {
                this.venuelayoutmodel = value;

                OnPropertyChanged(new PropertyChangedEventArgs("VenuelayoutModel"));
            }
        }




        /// <summary>
        /// A float ratio with a default of 100. This class only stores it; nothing here multiplies
        /// coordinates by it.
        /// </summary>
        private float huichangtuxingbili = 100;//会场图形X 轴的比例关系   图形实际绘制点 绘制点 X= 编号X* 会场图形X 轴的比例关系
        public float HuichangTuxingbili
        {
            get
            {
                return this.huichangtuxingbili;
            }
            set
            {
                // This is an exact float comparison, so only a value that really differs is stored
                // and raised, and re-assigning 100 leaves Xiugai untouched. NaN never equals
                // itself, so assigning NaN notifies every time.
                if (this.huichangtuxingbili != value)
                {
                    this.huichangtuxingbili = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("HuichangTuxingbili"));
                }

            }
        }
        #endregion
        #region =============编营【数据库语句部分】增加与方法重载=============
        public ScoreViewPageViewModel()
        {

            // These assignments go through the setters, but no handler can be attached yet.
            // OnPropertyChanged therefore returns at once, and Xiugai stays false for a freshly
            // built scheme.
            IsDirectVote = true;
            IsCheckBeforeVote = false;
            IsAutomaticDisplay = true;
            IsManualDisplay = false;
            IsLasttime = true;
            IsFirstTime = false;
            IsAnonymousVotes = true;
            IsRealNameVotes = false;
            // Per the Calculation doc, 2 drops the highest and lowest scores and sums the rest. It
            // differs from the field's 0, so the guarded setter stores it.
            Calculation = 2;
            Shijitprs = 10;
            ScoreSet_1 = 0;
            ScoreSet_2 = 25;
            ScoreSet_3 = 50;
            ScoreSet_4 = 75;
            ScoreSet_5 = 100;
            Alignment = 1;

            IsDisplayTitle_In = false;
            TitleString_In = "";
            IsDisplayText_In =true;
            // FindResource searches the application's resources and throws if the key is missing,
            // and Application.Current is null when no WPF Application exists. Constructing this
            // object therefore needs both a running application and this resource key; ToString
            // turns the found resource into the stored text.
            TextInstead_In = Application.Current.FindResource("DefaultSettingpingfenkaishi").ToString();
            IsDisplayscore = true;
            IsDisplayvotednumber_In = true;
            Votednumberstring_In = Application.Current.FindResource("DefaultSettingyitoupiaorenshu").ToString();
            IsDisplayunvotednumber_In = true;
            Unvotednumberstring_In = Application.Current.FindResource("DefaultSettingweitoupiaorenshu").ToString();
            UseImage = false;
            // For the in-progress background, only the colour gets a default; BJImages stays null
            // while UseImage is false.
            BJYanse = TheColorString.Backgroud;


            IsDisplayTitle_End = false;
            TitleString_End = "";
            IsDisplayText_End = true;
            TextInstead_End = Application.Current.FindResource("DefaultSettingpingfenjieshu").ToString();
            IsDisplayScores = true;
            ScoresString = Application.Current.FindResource("DefaultSettingpingfenjieguo").ToString();
            IsDisplayGrossScore = true;
            IsDisplayAverageScore = true;
            IsDisplayHeadcount = true;
            UseImage_End = false;
            // The result page gets the same colour default as the in-progress page; BJImages_End
            // stays null and UseImage_End false.
            BJYanse_End = TheColorString.Backgroud;

        }


        #region ========= === === === === === === === === === === === === === === === === === === === === === === === === === === === === === ===数据改变事件===== === === === === === === === === === === === === === === === === === === === ===




        /// <summary>
        /// NonSerialized on the event's backing field keeps handlers, such as UI bindings, out of
        /// the serialized form. After deserialization the event has no handlers, so setters stop
        /// marking Xiugai until something subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 属性改变
        /// </summary>
        /// <param name="e"></param>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscriber, nothing happens at all, including the dirty mark. That is why
            // constructor defaults and values assigned before binding leave the scheme unmodified.
            if (this.PropertyChanged != null)
            {
                // A Xiugai change must not set Xiugai to true. Otherwise an outside assignment of
                // false would be overwritten as soon as it was announced.
                if (e.PropertyName == "Xiugai")
                {
                    // Re-assigning the current value hits the equality guard in the Xiugai setter
                    // and returns, so the Xiugai event is raised only once below, with no
                    // recursion.
                    this.Xiugai = this.xiugai;
                }
                else
                {
                    // Example: Xiugai is false and a handler is attached, and Remark is set.
                    // Remark's setter calls this, which sets Xiugai true. The Xiugai setter stores
                    // true and calls back here with "Xiugai", which raises the Xiugai event.
                    // Control then returns here, and the Remark event is raised. A second Remark
                    // change finds Xiugai already true and raises only the Remark event.
                    this.Xiugai = true;
                }

                // This is raised last, so on a first change listeners receive the Xiugai event
                // before the change of the property that caused it.
                this.PropertyChanged(this, e);
            }
        }
        #endregion






        #endregion

    }
}
