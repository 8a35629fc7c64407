/*
 * Defines the records that carry an alert through the hub. eBuzzMessage holds one incoming message
 * with its subscribed users and its preference arrays. eBuzzOutBoundMessage holds the text and
 * delivery address for a single channel and gateway, and eBuzzDBMessage wraps one outbound message
 * with a status, remark and send time. UserInfo and UserDetails describe recipients, while
 * MessageCategoryInfo, ChannelInfo and GatewayInfo hold configuration that includes a System.Type.
 * All are classes with public fields, so assigning one to another variable shares the object;
 * clone and the two updateDetails methods are the only code here that copies values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace eBuzz.BaseClassesNStructs
{ 
	/// <summary>
	/// structure to define msg which will embed all infomation which may be required by all 
	/// </summary>
	public class eBuzzMessage
	{
		public UserInfo[] SubscribedUsers;

		//Message Properties as received from DB or MSMQ
		public string MessageContent; 
		public string Subject; 
		public int[] PreferredGatewayIds; 
		public int[] PreferredChannelTemplateIds;
		public int[] PreferredUserCategories;
		public int[] PreferredChannelIds;
		public string[] MessageCategories;
		public string MessageCatCode;
		public DateTime RecDataTime;

        public bool HideMsg;
        public string AlternateMsg;
        public bool ThirdPartySender;
        public string SenderName;
        public string PreferredSMSVendor;

        public int OnlineMsgCode;
        public ArrayList AdditionParams;

        /// <summary>
        /// ChildMessage and SlicedMessages start as null, so readers must check for null before
        /// following them.
        /// </summary>
        public eBuzzMessage ChildMessage = null;

        public string ODINCatList;
        public char ODINHeaderIndicator;
        public string Topic;
        public List<eBuzzMessage> SlicedMessages;
        public int[] ApplicableChannelIds;
    }

	/// <summary>
	/// This message is used to create the outbound message of InboundChannelService
	/// </summary>
	public class eBuzzOutBoundMessage
	{
		public string UserId;
		public string GroupId;

		public string FName;
		public string LName;
		public string DealerCode;

		public string MessageCatCode;
		public int ChannelId;
		public string DeliveryAddress;		
		public string Subject;
		public string MessageContent;
		public int PreferredGatewayId;
		public int PreferredChannelTemplateId;		
		public DateTime RecDateTime;
		public string[] AttachmentsFiles;

		public List<UserDealerInfo> UserList;

		public bool HideMsg;
        public string AlternateMsg;
        public bool ThirdPartySender;
        public string SenderName;
        public string PreferredSMSVendor;
        public int OnlineMsgCode;
        public ArrayList AdditionParams;
        public char ODINHeaderIndicator;
}

	/// <summary>
	/// this struct is used for sending messges with status to MessageManager
	/// </summary>
	public class eBuzzDBMessage
	{
		public eBuzzOutBoundMessage OutBoundMessage;
		public int StatusId;
		public string Remark;
		/// <summary>
		/// Send time is kept as a string, unlike the DateTime RecDateTime of the wrapped message,
		/// so its format depends on whoever fills it.
		/// </summary>
		public string SentDateTime;
	}

	/// <summary>
	/// UserInfo structure
	/// </summary>
	public class UserInfo
	{
		public string UserId;
		public string GroupId;
		public List<int> ChannelIds;
		public string OnlineOption;//For Scalper. 'Y' indicates allow online messaging,'N' is vice versa.
		#region Propertry User Details
		public UserDetails UserDetail;
		#endregion
		public UserInfo clone()
		{
            // Copies ChannelIds into a new list, so the clone can change its channels without
            // touching the original, but UserDetail is the same object in both. If ChannelIds is
            // null, the List<int> constructor throws ArgumentNullException.
            return new UserInfo
            {
                UserId = UserId,
                GroupId = GroupId,
                ChannelIds = new List<int>(ChannelIds), 
                OnlineOption = OnlineOption,
                UserDetail = UserDetail
            };
		}
    }

	/// <summary>
	/// This struct use for storing information of User
	/// structure defined here to all channels can use
	/// </summary>
	public class UserDetails
	{
		public string UserId;
		public string FName;
		public string LName;
		public string GroupId;
		public List<string> DeliveryAddresses;
		public int CategoryId;
		public int Status;
        public string DealerCode;
        public int OnlineStatus; // adviser user online status. 0-OFFLINE 1-ONLINE 2-SUSPENDED
		public string OdinGroupId; // for eBuzz Retail Version

        /// <summary>
        /// Overwrites this object's fields from Obj and returns this, so calls can be chained.
        /// FName, LName and OdinGroupId stay unchanged. DeliveryAddresses becomes the very list Obj
        /// holds, so later edits to either list show in both. A null Obj throws
        /// NullReferenceException at the first read.
        /// </summary>
        public UserDetails updateDetails(UserDetails Obj)
        {
            UserId = Obj.UserId;
            GroupId = Obj.GroupId;
            DeliveryAddresses = Obj.DeliveryAddresses;
            CategoryId = Obj.CategoryId;
            Status = Obj.Status;
            DealerCode = Obj.DealerCode;
            OnlineStatus = Obj.OnlineStatus;
            return this;
        }
    }

	/// <summary>
	/// Message caegory information
	/// </summary>
	public class MessageCategoryInfo
	{
		public string MessageCategoryCode;
		public string AssemblyFileName;
		public string AssemblyClassName;
		public Type MessageCategoryType;
		public string FormatterText;
		public bool IsOdinDependent;
        public bool IsSystemDefined;
        public bool IsActive;
        public int MessageCategoryId;
        public string SMSVenderId;
        public byte TradeMessageType;


        /// <summary>
        /// Copies all eleven fields from Obj onto this instance and returns this, so every existing
        /// reference to this object sees the new values. MessageCategoryType ends up as the same
        /// Type object in both. A null Obj throws NullReferenceException.
        /// </summary>
        public MessageCategoryInfo updateDetails(MessageCategoryInfo Obj)
        {
            MessageCategoryCode = Obj.MessageCategoryCode;
            AssemblyFileName = Obj.AssemblyFileName;
            AssemblyClassName = Obj.AssemblyClassName;
            MessageCategoryType = Obj.MessageCategoryType;
            FormatterText = Obj.FormatterText;
            IsOdinDependent = Obj.IsOdinDependent;
            IsSystemDefined = Obj.IsSystemDefined;
            IsActive = Obj.IsActive;
            MessageCategoryId = Obj.MessageCategoryId;
            SMSVenderId = Obj.SMSVenderId;
            TradeMessageType = Obj.TradeMessageType;
            return this;
        }
    }

	/// <summary>
	/// Channel Information structure
	/// </summary>
	public class ChannelInfo
	{
		public int ChannelId;
		public string ChannelName;
		public string ChannelDesc;
		public bool IsInBound;
		/// <summary>
		/// MappedGateways stays null until assigned, so no list and an empty list are different
		/// states for a reader.
		/// </summary>
		public List<GatewayInfo> MappedGateways;
		public string AssemblyFileName;
		public string AssemblyClassName;
		public Type ChannelType;
		public bool IsActive;
		public int NumberOfThreads;
    }

	/// <summary>
	/// structure for gateway information 
	/// </summary>
	public class GatewayInfo
	{
		public int GatewayId;
		public string GatewayName;
		public string GatewayDesc;
		public string GatewayParameters;
		public bool IsActive;
		public string AssemblyFileName;
		public string AssemblyClassName;
		public Type GatewayType;
	}

	/// <summary>
	/// formatter object
	/// </summary>
	public class Formatter
	{
		public string header;
		public string body;
		public string footer;
		public string[] attachments;
	}

	/// <summary>
	/// Manager Info
	/// </summary>
	public class Manager
	{
		public string ManagerIP;
		public string Version;		
		public string DatabaseIP;
		public string DatabaseName;
        public string ConnectionString;
    }
}
