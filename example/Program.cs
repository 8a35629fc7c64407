/*
 * Sets up a small message-category registry and runs command-line text through it. It registers an
 * active category and an inactive one with formatter texts, builds the subscription lists, and
 * adds two subscribers to the active category. It then creates the category named by the first
 * argument through reflection and passes each remaining argument to ProcessMessage, printing the
 * subject, content and subscriber ids. The order matters: registration comes before
 * InitializeSubscriptionLists, and Subscribe comes after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Messaging;
using eBuzz;
using eBuzz.BaseClassesNStructs;

namespace eBuzz.Example
{
    /// <summary>
    /// Usage: eBuzz.Example.exe CATEGORY_CODE BODY [BODY ...]
    /// Registers TRADEREAL (active, two subscribers) and GENERAL (inactive), then runs each body
    /// through ProcessMessage of the given category and prints the result.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // At least a category code and one body are needed; with fewer, the program prints
            // usage and exits with 1.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: eBuzz.Example.exe CATEGORY_CODE BODY [BODY ...]");
                return 1;
            }

            // The %%=MESSAGE=%% marker in the formatter text is where the body's content is placed
            // in MessageContent.
            Register(Constants.C_S_TRADE_REAL, true, "Trade alert: %%=MESSAGE=%%");
            Register(Constants.C_S_GENERAL, false, "Notice: %%=MESSAGE=%%");
            // This must run after both categories are registered and before Subscribe, which
            // writes into a list that this call creates.
            BaseMessageCategory.InitializeSubscriptionLists();
            Subscribe(Constants.C_S_TRADE_REAL, "U1", "Asha");
            Subscribe(Constants.C_S_TRADE_REAL, "U2", "Ravi");

            string code = args[0];
            // A null type means the code is not registered, so the program exits with 1 instead of
            // failing in Activator.
            Type categoryType = BaseMessageCategory.GetMessageCategoryType(code);
            if (categoryType == null)
            {
                Console.WriteLine("Unknown category: " + code);
                return 1;
            }
            // The instance knows nothing of its category until MessageCatCode and MessageFormatter
            // are set on the next two lines.
            BaseMessageCategory category = (BaseMessageCategory)Activator.CreateInstance(categoryType);
            category.MessageCatCode = code;
            category.MessageFormatter = BaseMessageCategory.GetMessageCategoryFormatterText(code);

            foreach (string body in args.Skip(1))
            {
                // A body such as "Fill|Done" gives subject "Fill", and a body with no '|' gives
                // the category code as subject; for the inactive GENERAL category SubscribedUsers
                // comes back null.
                eBuzzMessage message = category.ProcessMessage(new Message(body));
                Console.WriteLine("Subject: " + message.Subject);
                Console.WriteLine("Content: " + message.MessageContent);
                // The ids are sorted so that the output order does not depend on the order of the
                // subscription list.
                Console.WriteLine("Users:   " + (message.SubscribedUsers == null
                    ? "none (see ErrorLog.txt)"
                    : string.Join(", ", message.SubscribedUsers.Select(u => u.UserId).OrderBy(id => id))));
            }
            return 0;
        }

        static void Register(string code, bool active, string formatterText)
        {
            // The indexer replaces any existing entry for the same code, so a repeated Register
            // keeps only the last settings.
            BaseMessageCategory.MessageCatInfoList[code] = new MessageCategoryInfo
            {
                MessageCategoryCode = code,
                MessageCategoryType = typeof(BaseMessageCategory),
                FormatterText = formatterText,
                IsActive = active
            };
        }

        static void Subscribe(string code, string userId, string firstName)
        {
            UserInfoKey key = new UserInfoKey { UserId = userId, GroupId = "G1" };
            // This indexes the category's list directly, so the list must already exist; the users
            // share group "G1" and differ only by id.
            BaseMessageCategory.SubscriptionLists[code][key] = new UserInfo
            {
                UserId = userId,
                GroupId = "G1",
                ChannelIds = new List<int> { Constants.C_V_SMSChannelId },
                UserDetail = new UserDetails { UserId = userId, GroupId = "G1", FName = firstName }
            };
        }
    }
}
