/*
 * Tests the static category and subscription registries through ProcessMessage, logging of
 * inactive categories, and InitializeSubscriptionLists. Every test starts from freshly reset
 * registries holding one active and one inactive category. Each registry entry uses
 * BaseMessageCategory as its type and wraps content in angle brackets, so the tests can see the
 * formatter substitution.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Messaging;
using eBuzz.BaseClassesNStructs;
using Xunit;

namespace eBuzz.Tests
{
    public class BaseMessageCategoryTests
    {
        private const string Active = Constants.C_S_TRADE_REAL;
        private const string Inactive = Constants.C_S_GENERAL;

        /// <summary>
        /// xUnit creates a new instance for each test, so the static registries are reset before
        /// every test; leftovers from one test would otherwise leak into the next.
        /// </summary>
        public BaseMessageCategoryTests()
        {
            BaseMessageCategory.MessageCatInfoList = new ConcurrentDictionary<string, MessageCategoryInfo>();
            BaseMessageCategory.SubscriptionLists.Clear();
            Register(Active, true);
            Register(Inactive, false);
        }

        private static void Register(string code, bool active)
        {
            BaseMessageCategory.MessageCatInfoList[code] = new MessageCategoryInfo
            {
                MessageCategoryCode = code,
                MessageCategoryType = typeof(BaseMessageCategory),
                FormatterText = "<%%=MESSAGE=%%>",
                IsActive = active
            };
        }

        /// <summary>
        /// All test users share group "G", so distinct user ids give distinct keys.
        /// </summary>
        private static void Subscribe(string code, string userId)
        {
            BaseMessageCategory.SubscriptionLists[code][new UserInfoKey { UserId = userId, GroupId = "G" }] =
                new UserInfo { UserId = userId, GroupId = "G" };
        }

        /// <summary>
        /// This builds a category the same way the example program does: it creates the registered
        /// type, then sets its code and its formatter text.
        /// </summary>
        private static BaseMessageCategory Create(string code)
        {
            BaseMessageCategory category = (BaseMessageCategory)Activator.CreateInstance(
                BaseMessageCategory.GetMessageCategoryType(code));
            category.MessageCatCode = code;
            category.MessageFormatter = BaseMessageCategory.GetMessageCategoryFormatterText(code);
            return category;
        }

        /// <summary>
        /// If no log file exists yet, this returns an empty string, so a starting length of 0
        /// works.
        /// </summary>
        private static string ReadLog()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        [Fact]
        public void ProcessMessageEnrichesEachMessage()
        {
            BaseMessageCategory.InitializeSubscriptionLists();
            Subscribe(Active, "U1");
            Subscribe(Active, "U2");
            BaseMessageCategory category = Create(Active);

            eBuzzMessage split = category.ProcessMessage(new Message("Fill|Bought \u00E0A\u00E0"));
            Assert.Equal(Active, split.MessageCatCode);
            Assert.Equal("Fill", split.Subject);
            Assert.Equal("<Bought |A|>", split.MessageContent);
            Assert.Equal(new[] { "U1", "U2" }, split.SubscribedUsers.Select(u => u.UserId).OrderBy(id => id));

            // With no '|', the subject falls back to the category code.
            eBuzzMessage bare = category.ProcessMessage(new Message("Closed"));
            Assert.Equal(Active, bare.Subject);
            Assert.Equal("<Closed>", bare.MessageContent);
            // Each call returns its own message, and processing the second body leaves the first
            // result unchanged.
            Assert.NotSame(split, bare);
            Assert.Equal("Fill", split.Subject);
        }

        [Fact]
        public void ProcessMessageLogsAnInactiveCategory()
        {
            BaseMessageCategory.InitializeSubscriptionLists();
            // ErrorLog.txt keeps growing across tests and runs, so only the text appended after
            // this length is checked.
            int logLength = ReadLog().Length;

            eBuzzMessage message = Create(Inactive).ProcessMessage(new Message("Holiday|Tomorrow"));

            // For an inactive category the test expects no subscriber list, but the content is
            // still formatted and an error line is written.
            Assert.Null(message.SubscribedUsers);
            Assert.Equal("<Tomorrow>", message.MessageContent);
            Assert.Contains(Inactive + " is either invalid or inactive Message Category",
                ReadLog().Substring(logLength));
        }

        [Fact]
        public void InitializeSubscriptionListsCoversActiveCategoriesOnly()
        {
            BaseMessageCategory.InitializeSubscriptionLists();
            Subscribe(Active, "U1");
            // A second initialization keeps the user added before it, and the inactive category
            // never gets a list.
            BaseMessageCategory.InitializeSubscriptionLists();

            Assert.Equal("U1", Create(Active).GetSubscriptionList().Values.Single().UserId);
            Assert.False(BaseMessageCategory.SubscriptionLists.ContainsKey(Inactive));
        }
    }
}
