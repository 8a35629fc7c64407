/*
 * Keeps process-wide static registries of category settings, managers, user details and
 * per-category subscriber lists, and turns a queued Message into an eBuzzMessage for one category.
 * The category info must be loaded before InitializeSubscriptionLists runs, because that method
 * creates an empty subscriber dictionary for each active category. ProcessMessage later reads
 * those lists by category code. Each instance needs messageCatCode and messageFormatter set before
 * it processes anything. The statics are shared by every instance and can be replaced wholesale
 * through their setters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Messaging;

namespace eBuzz.BaseClassesNStructs
{
    public class BaseMessageCategory
    {
        /// <summary>
        /// Key into subscriptionLists for GetSubscriptionList and ProcessMessage, and copied onto
        /// every enriched message.
        /// </summary>
        protected string messageCatCode = string.Empty;
        /// <summary>
        /// Template containing the placeholder "%%=MESSAGE=%%"; if it is null, FormatMessage throws
        /// NullReferenceException.
        /// </summary>
        protected string messageFormatter;
        /// <summary>
        /// Both of these are overwritten on each ProcessMessage call, so an instance holds only the
        /// last message it processed.
        /// </summary>
        protected Message rawMessage;
        protected eBuzzMessage enrichedMessage;
        /// <summary>
        /// Starts true and is reported through isValidMessage.
        /// </summary>
        protected bool bValidMessage = true;

        public BaseMessageCategory()
        {
        }

        public virtual bool isValidMessage
        {
            get
            {
                return this.bValidMessage;
            }
        }

        public virtual string MessageCatCode
        {
            get { return messageCatCode; }
            set { messageCatCode = value; }
        }

        /// <summary>
        /// Keyed by category code; both category lookups and InitializeSubscriptionLists read from
        /// it.
        /// </summary>
        protected static ConcurrentDictionary<
            string, MessageCategoryInfo> msgCatInfoList = new ConcurrentDictionary<string, MessageCategoryInfo>();

        public static ConcurrentDictionary<string, MessageCategoryInfo>
            MessageCatInfoList
        {
            get
            {
                return BaseMessageCategory.msgCatInfoList;
            }
            set
            {
                BaseMessageCategory.msgCatInfoList = value;
            }
        }

        /// <summary>
        /// An unknown code yields null instead of throwing.
        /// </summary>
        public static Type GetMessageCategoryType(string messageCatCode)
        {
            MessageCategoryInfo ci;
            BaseMessageCategory.msgCatInfoList.TryGetValue(
                messageCatCode, out ci);
            return ci != null ? ci.MessageCategoryType : null;
        }

        /// <summary>
        /// Unlike GetMessageCategoryType, an unknown code throws KeyNotFoundException here.
        /// </summary>
        public static string GetMessageCategoryFormatterText(
            string messageCatCode)
        {
            return BaseMessageCategory.msgCatInfoList[messageCatCode].FormatterText;
        }

        protected static Dictionary<string, Manager> mappedManagerLists =
            new Dictionary<string, Manager>();

        public static Dictionary<string, Manager> MappedManagerLists
        {
            get { return BaseMessageCategory.mappedManagerLists; }
        }

        protected static Dictionary<string, Manager> managerLists =
            new Dictionary<string, Manager>();

        public static Dictionary<string, Manager> ManagerLists
        {
            get { return BaseMessageCategory.managerLists; }
        }

        protected static ConcurrentDictionary<int, UserDetails> dicUserDetailsLists =
            new ConcurrentDictionary<int, UserDetails>();

        public static ConcurrentDictionary<int, UserDetails> UserDetailsLists
        {
            get { return BaseMessageCategory.dicUserDetailsLists; }
            set { BaseMessageCategory.dicUserDetailsLists = value; }
        }

        protected static ConcurrentDictionary
            <UserDealerInfoKey, string> dicUserDealerDetails =
            new ConcurrentDictionary<UserDealerInfoKey, string>();

        public static ConcurrentDictionary
            <UserDealerInfoKey, string> UserDealerDetails
        {
            get { return BaseMessageCategory.dicUserDealerDetails; }
            set { BaseMessageCategory.dicUserDealerDetails = value; }
        }

        #region Subscription Management

        /// <summary>
        /// The outer key is a category code and the inner map goes from user/group key to UserInfo.
        /// Default struct equality compares fields, so two keys with the same UserId and GroupId
        /// match.
        /// </summary>
        protected static
            ConcurrentDictionary<string, ConcurrentDictionary
                <UserInfoKey, UserInfo >> subscriptionLists =
                new ConcurrentDictionary
                    <string, ConcurrentDictionary
                        <UserInfoKey, UserInfo >>();

        public static
            ConcurrentDictionary<string, ConcurrentDictionary
                <UserInfoKey, UserInfo >> SubscriptionLists
        {
            get { return BaseMessageCategory.subscriptionLists; }
        }

        /// <summary>
        /// Throws KeyNotFoundException when this category has no list, for example when it is
        /// inactive or InitializeSubscriptionLists has not run.
        /// </summary>
        public ConcurrentDictionary
            <UserInfoKey, UserInfo > GetSubscriptionList()
        {
            return
                BaseMessageCategory.subscriptionLists[this.messageCatCode];
        }
        #endregion

        protected static Dictionary<int, string> dicUserCategory = new Dictionary<int, string>();

        public static Dictionary<int, string> UserCategoryList
        {
            get { return BaseMessageCategory.dicUserCategory; }
        }

        protected static Dictionary<int, string> dicUserStatus = new Dictionary<int, string>();

        public static Dictionary<int, string> UserStatusList
        {
            get { return BaseMessageCategory.dicUserStatus; }
        }

        public static Dictionary<Tuple<int, int>, string>
            dRecoMsgCatFormats = new Dictionary<Tuple<int, int>, string>();

        public virtual string MessageFormatter
        {
            get { return this.messageFormatter; }
            set { this.messageFormatter = value; }
        }

        /// <summary>
        /// Only categories whose IsActive is true get a list. GetOrAdd keeps any existing list, so
        /// calling this again does not drop current subscribers.
        /// </summary>
        public static void InitializeSubscriptionLists()
        {
            foreach (KeyValuePair<string, MessageCategoryInfo> catInfo in BaseMessageCategory.msgCatInfoList)
            {
                if (catInfo.Value.IsActive)
                {
                    BaseMessageCategory.subscriptionLists.GetOrAdd(
                        catInfo.Key, new ConcurrentDictionary<UserInfoKey, UserInfo>());
                }
            }
        }

        /// <summary>
        /// Splits the body on '|', fills subject and formatted content, attaches a snapshot of the
        /// category's subscribers and clears all routing preferences.
        /// </summary>
        public virtual eBuzzMessage ProcessMessage(Message oMessage)
        {
            this.rawMessage = oMessage;
            this.enrichedMessage = new eBuzzMessage();
            this.enrichedMessage.MessageCatCode = this.messageCatCode;

            // The body must be a string, otherwise the cast throws InvalidCastException.
            string[] keyValPairs = ((string)oMessage.Body).Split('|');

            // Manipulation Logic For Single Body Type Messages
            if (keyValPairs.Length == 1)
            {
                // With one part, e.g. body "Hello", the subject becomes the category code and the
                // content is the template with "Hello" inserted. Replacing Constants.C_S_Alpha
                // with '|' after the split lets a pipe appear in the text without acting as a
                // separator.
                this.enrichedMessage.Subject = this.enrichedMessage.MessageCatCode;
                this.enrichedMessage.MessageContent = this.FormatMessage(new string[] { keyValPairs[0].Replace(Constants.C_S_Alpha, '|') });
            }
            else
            {
                // With two or more parts, e.g. "Alert|Price up|x", the subject is "Alert", the
                // content comes from "Price up", and any later parts are ignored.
                this.enrichedMessage.Subject = keyValPairs[0].Replace(Constants.C_S_Alpha, '|');
                this.enrichedMessage.MessageContent = this.FormatMessage(new string[] { keyValPairs[1].Replace(Constants.C_S_Alpha, '|') });
            }

            // Now update the subscribed users from the subscription list of messageCatCode
            ConcurrentDictionary <UserInfoKey, UserInfo> dSubscribedUsers;
            // A missing list is logged and leaves SubscribedUsers null rather than throwing,
            // unlike GetSubscriptionList.
            if (BaseMessageCategory.SubscriptionLists.TryGetValue(
            this.enrichedMessage.MessageCatCode, out dSubscribedUsers))
            {
                // Values gives a point-in-time copy, so subscriptions changed afterwards do not
                // alter this message.
                this.enrichedMessage.SubscribedUsers = dSubscribedUsers.Values.ToArray<UserInfo>();
            }
            else
            {
                this.enrichedMessage.SubscribedUsers = null;
                LogWriter.WriteErrorLog(
                   "eBuzzBaseType.cs", "BaseMessageCategory", "ProcessMessage",
                   this.enrichedMessage.MessageCatCode + " is either invalid or inactive Message Category");
            }
            // The base category always leaves gateway, template, category, user-category and
            // channel preferences unset.
            this.enrichedMessage.PreferredGatewayIds = null;
            this.enrichedMessage.PreferredChannelTemplateIds = null;
            this.enrichedMessage.MessageCategories = null;
            this.enrichedMessage.PreferredUserCategories = null;
            this.enrichedMessage.PreferredChannelIds = null;

            return this.enrichedMessage;
        }

        /// <summary>
        /// Uses only the first element, so an empty array throws IndexOutOfRangeException. Every
        /// occurrence of the placeholder is replaced.
        /// </summary>
        public virtual string FormatMessage(string[] inputMessage)
        {
            return this.messageFormatter.Replace(
                "%%=MESSAGE=%%", inputMessage[0]);
        }

        /// <summary>
        /// Identical to FormatMessage here, but it can be overridden separately.
        /// </summary>
        public virtual string FormatSlicedMessage(string[] inputMessage)
        {
            return this.messageFormatter.Replace(
                "%%=MESSAGE=%%", inputMessage[0]);
        }

        protected static ConcurrentDictionary<int, int> dicOdinCatMapping = new ConcurrentDictionary<int, int>();

        public static ConcurrentDictionary<int, int> OdinCatMapping
        {
            get { return dicOdinCatMapping; }
            set { dicOdinCatMapping = value; }
        }
    }

    /// <summary>
    /// Subscriber key matched by UserId and GroupId together.
    /// </summary>
    public struct UserInfoKey
    {
        public string UserId;
        public string GroupId;
    };

    /// <summary>
    /// Adding ManagerIP keeps the same user and group under different managers as separate entries.
    /// </summary>
    public struct UserDealerInfoKey
    {
        public string UserId;
        public string GroupId;
        public string ManagerIP;
    };

    public struct UserDealerInfo
    {
        public string UserId;
        public string GroupId;
        public string DealerCode;
    };
}
