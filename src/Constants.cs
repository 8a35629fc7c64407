/*
 * Holds the shared literal values the alert hub refers to by name: queue names and prefixes, field
 * and record delimiters, message-type and category codes, channel and gateway IDs and names,
 * configuration parameter keys, status codes and exchange segment codes. It also holds one lookup
 * table from segment bit values to exchange names. Everything in Constants is const except that
 * table, a static Dictionary built once when the class is first used and shared by every caller.
 * Values are matched as exact strings or integers, so a changed literal must still match what the
 * database, queues and configuration hold. A small internal LogInfo record carries log text.
 */
using System.Collections.Generic;
using System;
using eBuzz;

namespace eBuzz
{
    /// <summary>
    /// Constants used in module
    /// </summary>
    public class Constants
    {         
        //all message queues defined here      
        public const string C_S_INBOUNDCHANNELS_MSG_Q = "InBoundChannelMsgQ";
        public const string C_S_DB_MESSAGE_LOG_Q = "DBMsgLogQ";
        public const string C_S_UI_MESSAGE_LOG_Q = "UIMsgLogQ";
        /// <summary>
        /// Unlike the fixed queue names above, this value ends in an underscore, so it is the start
        /// of a queue name rather than a whole one; the gateway prefix below follows the same
        /// pattern.
        /// </summary>
        public const string C_S_OUTBOUNDCHANNELS_MSG_Q_PREFIX = "OutBoundChannelMsgQ_";
        public const string C_S_OUTBOUNDGATEWAYS_MSG_Q_PREFIX = "OutBoundGatewayMsgQ_";

        // message categories
        public const string C_S_MSGCAT_ALL = "MSGCAT_ALL" ;
        public const string C_S_RECO_IDENTIFIER = "RECO";

        // string delimiters defined here
        public const System.Char C_S_FIELD_DELIMITER = '|';
        public const System.Char C_S_COLUMN_DELIMITER = ',';
        public const System.Char C_S_RECORD_DELIMITER = '$';
        public const System.Char C_S_MSG_SPLITTER = '@';
        /// <summary>
        /// The delimiters above are char constants, so they can go straight to String.Split(params
        /// char[]). These two are strings, and on .NET Framework 4.8 splitting by a string needs
        /// the String.Split(string[], StringSplitOptions) overload.
        /// </summary>
        public const string C_S_EBUZZ_NAMEVALUE_DELIMITER = ">";
        public const string C_S_EBUZZ_FIELD_DELIMITER = "^";

        public const char C_S_SEMICOMMA_DELIMITER = ';';
        public const char C_S_SPREADSTRT_DELIMITER = ';';
        public const char C_S_SPREADEND_DELIMITER = ';';

        public const char C_S_Alpha = 'à';
        public const char C_S_Beta = 'á';        

        /// <summary>
        /// Maps a segment code to its exchange name. Every key is a single power of two, so each
        /// key stands for one bit. Several bits share one exchange: 1 and 2 both give NSE, and 512,
        /// 1024 and 4096 all give MCXSX. The indexer throws KeyNotFoundException for a code not
        /// listed, such as 8192 or 257 from the mapped segment strings below, while TryGetValue
        /// returns false. The field is static and not readonly, so any caller can replace or change
        /// the one shared table.
        /// </summary>
        public static Dictionary<long, String> dic_SegmentExchangeMapping = new Dictionary<long, String>()
        {
            {1, "NSE"},
            {2, "NSE"},
            {4, "BSE"},
            {8, "BSE"},
            {16, "MCX"},
            {32, "MCX"},
            {64, "NCDEX"},
            {128, "NCDEX"},
            {256, "NSEL"},
            {512, "MCXSX"},
            {1024, "MCXSX"},
            {2048, "NSECDS"},
            {4096, "MCXSX"},            
            {16384, "BSECOMM"},
            {32768, "NSECOMM"},
            {65536, "DGCX"},
            {262144, "BFX"},
            {524288, "DFM"},
            {1048576, "ADX"},
            {2097152, "GBOT"},
            {8388608, "ICEX"}
        };        

        //message types defined here
        public const string C_S_ORDER_REAL = "ORDERREAL";
        /// <summary>
        /// Message type codes are uppercase tokens of at most ten characters, for example
        /// ASOTRAREAL and CIPHERGRID at exactly ten. C# string == is ordinal and case-sensitive, so
        /// "TradeReal" does not match C_S_TRADE_REAL.
        /// </summary>
        public const string C_S_TRADE_REAL = "TRADEREAL";
        public const string C_S_TRADE_EOD = "TRADEEOD";
        public const string C_S_MTM_REAL = "MTMREAL";
        public const string C_S_GENERAL = "GENERAL";       
        public const string C_S_ASOTRADE_REAL = "ASOTRAREAL";
        public const string C_S_ASOTRADE_EOD = "ASOTRAEOD";
        public const string C_S_ECIPHER = "ECIPHER";
        public const string C_S_CIPHERGRID = "CIPHERGRID";

        public const string C_S_TRADE_ALERTS = "TRADEALERT";
        public const string C_S_NESPER_ALERT= "NESPERALRT";
        public const string C_S_DEALER_TRADES = "DEALERTRD";
        public const string C_S_TRADE_PMS = "TRADEPMS";
        public const string C_S_FUNDTRANS = "FUNDTRANS";
        public const string C_S_FUNDWITHDR = "FUNDWITHDR";
        public const string C_S_MTM_DEALER = "MTMALERT";


        //GTD MessageCategories Types defined here
        public const string C_S_GTD_REAL="GTDORDER";
        
        //Channels Ids defined here
        public const int C_V_SMSChannelId = 1;
        /// <summary>
        /// Channel IDs are sparse (1, 2, 4, 9, 12, 14, 17, 19), so they cannot index an array
        /// directly without wasting or missing slots; compare them by value.
        /// </summary>
        public const int C_V_EMAILChannelId =2;    
        public const int C_V_OnlineChannelId = 4;    
        public const int C_V_BroadcastChannelId = 9;
        public const int C_V_SchedularChannelId = 12;
        public const int C_V_PMSChannelId = 14;
        public const int C_V_NOTIFICATIONChannelId = 17;
        public const int C_V_VOICECASTChannelId = 19;

        /// <summary>
        /// Positions 0 to 3 are distinct and contiguous, so a list read by these positions needs at
        /// least four entries. Reading position 3 from a shorter List&lt;T&gt; throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public const int C_V_OnlineChannelAddressPos = 0;
        public const int C_V_SMSChannelAddressPos=1;
        public const int C_V_EMAILChannelAddressPos=2;
        public const int C_V_NotificationChannelAddressPos=3;

        //Channels Names defined here
        public const string C_S_SMSChannelName="SMS";
        /// <summary>
        /// Constant names and values do not always agree: C_S_MISNEWSChannelName holds BROADCAST
        /// and C_S_SchedularChannelName holds DBSCHEDULER. Use the value, not the name, when
        /// matching stored channel names.
        /// </summary>
        public const string C_S_EMAILChannelName="EMAIL";
        public const string C_S_MSMQChannelName="MSMQ";
        public const string C_S_OnlineChannelName="ONLINE";
        public const string C_S_MISNEWSChannelName="BROADCAST";
        public const string C_S_SchedularChannelName = "DBSCHEDULER";
        public const string C_S_PMSServiceChannelName ="PMSSERVICE";
        public const string C_S_NOTIFICATIONChannelName="NOTIFICATION";
        public const string C_S_VOICECASTChannelName = "VOICECAST";
       


        //Gateways Names defined here
        public const string C_S_DBORDREALChannelName="DBORDREAL";
        /// <summary>
        /// All gateway names begin with DB and each value is distinct, so a gateway name identifies
        /// exactly one entry.
        /// </summary>
        public const string C_S_DBTRAREALChannelName="DBTRAREAL";
        public const string C_S_DBTRAEODChannelName="DBTRAEOD";
        public const string C_S_DBMTMREALChannelName="DBMTMREAL";
        public const string C_S_DBSQOFFTRAREALChannelName="DBSQOFFTRAREAL";
        public const string C_S_DBSQOFFTRAEODChannelName="DBSQOFFTRAEOD";        
        public const string C_S_DBDEALERTRDChannelName = "DBDEALERTRD";        
        public const string C_S_DBGTDREALChannelName = "DBGTDREAL";
        //Constants for keywords
        public const string C_S_FALSE = "FALSE";
        public const string C_S_ON = "ON";
        public const string C_S_OFF = "OFF";

        //Constants for parameter tag descriptions
        public const string C_S_MSMQ_QueuePath = "QueuePath";

        //Constants for FCM
        public const string C_S_APIFCMURL="FCMURL";
		/// <summary>
		/// These values, and the keys in the groups below, are parameter names rather than the
		/// settings themselves. A changed string no longer matches the parameter stored under the
		/// old name.
		/// </summary>
		public const string C_S_APIFCMKEY="FCMKEY";
        public const string C_S_APIFCMSENDERID="FCMSENDER";
        public const string C_S_APP_PACKAGENAME = "PACKAGENAME";
        public const string C_S_APP_ICONCOLOR = "ICONCOLOR";
        
        /// <summary>
        /// Device types are the strings "1" and "2", not ints, so they must be compared with text
        /// such as a value read from a record, not with the numbers 1 and 2.
        /// </summary>
        public const string C_S_ANDROIDDEVICE = "1";
        public const string C_S_IOSDEVICE="2";
        /// <summary>
        /// Holds 17, the same value as C_V_NOTIFICATIONChannelId, so both names select the same
        /// channel; changing one alone makes them disagree.
        /// </summary>
        public const int C_V_PUSHNOTIFICATIONCHANNELID=17;

        //Constant for VoiceCast 
        public const string C_S_VOICECAST_REQUESTURL = "VCREQUESTURL";
        public const string C_S_VOICECAST_APIKEY = "VCAPIKEY";
        public const string C_S_VOICECAST_SECRETKEY = "VCSECRETKEY";
        public const string C_S_VOICECAST_METHOD_AUTHENTICATE = "authentication";
        public const string C_S_VOICECAST_METHOD_TEMPLATE_REGISTRATION="templateregistration";
        public const string C_S_VOICECAST_GENERAL_TEMPLATE="GENERAL";
        //Constants for AtomSMS 
        public const string C_S_AtomSMSAPIURL = "APIURL";
        public const string C_S_AtomSMSContentType="ContentType";
        public const string C_S_AtomSMSLogin = "Login";
        public const string C_S_AtomSMSPassword = "Password";
        public const string C_S_AtomSMSSender = "Sender";
        public const string C_S_AtomSMSMethod = "Method";
        public const string C_S_AtomSMSClientId = "ClientId";
        public const string C_S_AtomSMSOperator = "Operator";
        public const string C_S_AtomSMSProxyEnabled = "ProxyEnabled";
        public const string C_S_AtomSMSProxyIP = "ProxyIP";
        public const string C_S_AtomSMSProxyPort = "ProxyPort";
        public const string C_S_AtomSMSProxyUser = "ProxyUser";
        public const string C_S_AtomSMSProxyPassword = "ProxyPassword";

        //Constants for SMSModem    
        public const string C_S_SMSModemCOMPort = "ComPort";
        public const string C_S_SMSModemParity = "Parity";
        public const string C_S_SMSModemBitsPerSec ="BitsPerSec";
        public const string C_S_SMSModemDataBits ="DataBits";
        public const string C_S_SMSModemDelay = "Delay";
        //Constants for SMTP    
        public const string C_S_SMTPHost = "SMTPHost";
        public const string C_S_SMTPPort ="SMTPPort";
        public const string C_S_SMTPUsername ="SMTPUserName";
        public const string C_S_SMTPPassword = "SMTPPassword";
        public const string C_S_SMTPSSL = "SMTPSSL";
        public const string C_S_SMTPIISDelivery = "SMTPDeliveryMethod_IIS";
        public const string C_S_SMTPSenderEmail = "SMTPSenderEmail";

        //Constants for Database
        public const string C_S_DBSingleInterface = "DBSingleInterface";
        public const string C_S_DBConString = "DBConString";
        public const string C_S_DBPollInterval = "DBPollInterval";
        

        //Constants for UI Notification
        public const int C_S_MESSAGE_STATUS_SUCESS = 1;
        public const int C_S_MESSAGE_STATUS_FAIL = 2;

        //Constants for retail
        public const int C_S_ValidODINUser = 0;
        public const int C_S_NonODINUser = 1;
        public const int C_S_OnlineNotAllowed = 2;
        public const int C_S_OnlineNotAllowedRetail = 3;

        //Manager version

        public const String C_S_MANAGER_VER_9105 = "9.1.0.5";
        public const String C_S_MANAGER_VER_9105_PLUS = "9.1.0.5+";
        public const String C_S_MANAGER_VER_9105_INTEGRATED = "9.1.0.5++";

        //UniqueIDModuleNames
        public const string UID_EBUZZ_MODULE = "EBUZZ";
        public const string UID_NEWSID_COUNTER = "NEWSID";
        /// <summary>
        /// The three marker strings differ only in the number of '#', and none is a prefix of
        /// another. Each contains '@' (C_S_MSG_SPLITTER) and '#' (C_S_HASH_DELIMETER), so splitting
        /// text on either character cuts a marker apart.
        /// </summary>
        public const string C_S_RENBEMEX_NETNET_ID = "~@~#~";        
        public const string C_S_EBUZZ_SCHEDULE_ID = "~@~##~";

        public const string C_S_RENBEMEX_TA_ID = "~@~###~";
        /*Constants for preparing message to grid*/
        public const string C_S_SingleConstring = "SingleConStrings.DAT";
        public const string C_S_LicenseFile = "NetNetLic.bin";
        public const string C_S_VCJSONFile = "VCtemplate.json";
        
        //For ordertype
        public const string C_S_AMOOrders = "AMO";
        public const string C_S_SpreadOrders = "SPREAD";
        public const string C_S_BracketOrders = "BRACKET";
        public const string C_S_FW_INITIATED = "Initiated";
        /// <summary>
        /// The fund withdrawal and transfer status words are mixed case, so an exact comparison
        /// fails against "ACCEPTED" or "online".
        /// </summary>
        public const string C_S_FW_ACCEPTED = "Accepted";
        public const string C_S_FW_CANCELLED = "Cancelled";
        public const string C_S_FT_ONLINE = "Online";
        public const string C_S_FT_OFFLINE = "Offline";
        public const string C_S_NO_ENCRYPTION_KEY = "NOKEY00000000000";
        public const int C_V_MAX_MSGBODY_LENGTH = 7900;

        public const string C_S_ORDER_STOPLOSS_TEXT="SL";        

        //Exch.Type.Encryption Type
        public const string NSE_C = "1";
        /// <summary>
        /// Exchange type codes are numeric strings that are not assigned in order; for example
        /// BSECOMM_D is "18" and BFX_D is "25". As text "10" sorts before "2", so parse them before
        /// any numeric comparison.
        /// </summary>
        public const string NSE_D = "2";
        public const string BSE_C = "3";
        public const string BSE_D = "4";
        public const string MCX_D = "5";
        public const string MCX_S = "6";
        public const string NCDX_D = "7";
        public const string NCDX_S = "8";
        public const string NSEL_D = "9";
        public const string NSEL_S = "10";
        public const string MSX_D = "11";
        public const string MSX_S = "12";
        public const string  NSX_D = "13";
        public const string NSX_S = "14";
        public const string MSX_C = "15";
        public const string MSX_FAO = "16";
        public const string DSE_C = "17";
        public const string BSECOMM_D = "18";
        public const string BFX_D = "25";
        public const string BFX_S = "26";
        public const string DGCX_D = "21";
        public const string DGCX_S = "22";
        public const string NSECOMM_D = "19";
        public const string NSECOMM_S = "20";
        public const string BSECDS = "21";
        public const string OTS = "33";
        public const string MSX_FIM = "37";
        public const string BSECDS_D = "38";
        public const string BSECDS_S = "39";
        public const string ICEX_D = "34";

        //ODIN Segments MAPPED TO NETNET Segments

        public const string C_S_MAPPED_NSE_CASH="1";  
        public const string C_S_MAPPED_NSE_DERIVATIVES="2";  
        public const string C_S_MAPPED_BSE_DERIVATIVES="4";  
        public const string C_S_MAPPED_BSE_CASH="8";  
        public const string C_S_MAPPED_MCX_DERIVATIVES="16";  
        public const string C_S_MAPPED_MCX_SPOT="32";  
        public const string C_S_MAPPED_NCDEX_DERIVATIVES="64";  
        public const string C_S_MAPPED_NCDEX_SPOT="128";  
        public const string C_S_MAPPED_NSEL_DERIVATIVES="256";  
        public const string C_S_MAPPED_NSEL_SPOT ="257";  
        public const string C_S_MAPPED_MSX_DERIVATIVES="1024";  
        public const string C_S_MAPPED_MSX_SPOT="1025";  
        public const string C_S_MAPPED_MSX_CASH="512";  
        public const string C_S_MAPPED_MSX_FAO="4096";  
        public const string C_S_MAPPED_DSE_CASH="8192";  
        public const string C_S_MAPPED_BSECOMM_DERIVATIVES="16384";  
        public const string C_S_MAPPED_NSECOMM_DERIVATIVES="32768";  
        public const string C_S_MAPPED_NSECOMM_SPOT="32769";  
        public const string C_S_MAPPED_BFX_DERIVATIVES="262144";  
        public const string C_S_MAPPED_BFX_SPOT="262145";  
        public const string C_S_MAPPED_DGCX_DERIVATIVES="65536";  
        public const string C_S_MAPPED_DGCX_SPOT="65537";  
        public const string C_S_MAPPED_BSECDX_DERIVATIVES="268435456";   
        public const string C_S_MAPPED_BSECDX_SPOT="268435457";  
        public const string C_S_MAPPED_NSX_DERIVATIVES="2048";  
        public const string C_S_MAPPED_NSX_SPOT ="2049";  
        public const string C_S_MAPPED_OTS="536870912";
       	public const string C_S_MAPPED_MSX_FIM ="134217728"; 
        public const string C_S_MAPPED_ICEX_DERIVATIVES="8388608";

        public const string C_S_TPA="TPA";

        //Messagetype Used for Schedular Reports
        public const int C_V_MESSAGETYPE_REPORT = 2;

        //Constants for Schedule message and report SenderName 
        public const string C_S_SENDERNAME_SCHEDULE_MESSAGE = "EBSCHEDULE";
        public const string C_S_SENDERNAME_SCHEDULE_REPORT = "EBSCHDRPT";

        public const string C_S_SCHEDULE_REPORT_ALTERNATEMSG = "eBuzz Report Schedule";

        //MTM types
        public const string C_S_MTM_TYPE1 = "Type1";
        public const string C_S_MTM_TYPE2 = "Type2";
        public const string C_S_MTM_TYPE3 = "Type3";

        public const System.Char C_S_HASH_DELIMETER = '#';

        //GTD Constants
        public const string C_S_GTD_ORDER_REQUEST = "ORDER REQUEST";
        /// <summary>
        /// GTD status texts are uppercase and may contain spaces. C_S_GTD_EXPIRED_CONFIRMED holds
        /// only "EXPIRED", so it does not match "EXPIRED CONFIRMED".
        /// </summary>
        public const string C_S_GTD_ORDER_CONFIRMED = "ORDER CONFIRMED";
        public const string C_S_GTD_MODIFIED_CONFIRMED = "MODIFIED CONFIRMED";
        public const string C_S_GTD_WITHDRAW_CONFIRMED = "WITHDRAW CONFIRMED";
        public const string C_S_GTD_ORDER_REJECT = "ORDER REJECT";
        public const string C_S_GTD_MODIFY_REJECT = "MODIFY REJECT";
        public const string C_S_GTD_WITHDRAW_REJECT = "WITHDRAW REJECT";
        public const string C_S_GTD_EXPIRED_CONFIRMED = "EXPIRED";

        /// <summary>
        /// The true flag is the single letter "T"; under ordinal comparison "t" or "TRUE" does not
        /// equal it.
        /// </summary>
        public const string C_S_TRUE_FLAG_TEXT = "T";

        public const string C_S_MARKETT_PRICE_TEXT = "Market Price";

        public const string C_S_EMAIL_API_VENDOR_NAME = "FINWIZARD";
    }

	// for preparing different types of log
	internal class LogInfo
	{
		/// <summary>
		/// Inside LogInfo the name DateTime refers to this string field, so code in this class must
		/// write System.DateTime to reach the type. The field holds text, not a parsed time.
		/// </summary>
		public string DateTime;
		public string Title;
		public string Message;
	}
}
