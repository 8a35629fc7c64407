/*
 * Checks the copy helpers on the user and category records. It checks which values UserInfo.clone
 * shares with the original and which it copies. It also checks which fields updateDetails
 * overwrites on UserDetails and MessageCategoryInfo, and that both methods return the object they
 * were called on.
 */
using System.Collections.Generic;
using eBuzz.BaseClassesNStructs;
using Xunit;

namespace eBuzz.Tests
{
    public class eBuzzMessageTests
    {
        [Fact]
        public void CloneCopiesEveryValueIntoANewChannelList()
        {
            UserInfo original = new UserInfo
            {
                UserId = "U1",
                GroupId = "G1",
                ChannelIds = new List<int> { Constants.C_V_SMSChannelId },
                OnlineOption = "Y",
                UserDetail = new UserDetails { UserId = "U1" }
            };

            // Adding a channel to the copy must leave the original's list at one item, so clone
            // gives ChannelIds a new list; UserDetail stays the same shared object.
            UserInfo copy = original.clone();
            copy.ChannelIds.Add(Constants.C_V_EMAILChannelId);

            Assert.Equal("U1", copy.UserId);
            Assert.Equal("G1", copy.GroupId);
            Assert.Equal("Y", copy.OnlineOption);
            Assert.Same(original.UserDetail, copy.UserDetail);
            Assert.Equal(new[] { Constants.C_V_SMSChannelId }, original.ChannelIds);
        }

        [Fact]
        public void UpdateDetailsCopiesOntoTheSameObject()
        {
            List<string> addresses = new List<string> { "a@b.c" };
            // The name fields and OdinGroupId are set on the target so the test can show that
            // updateDetails leaves them alone.
            UserDetails user = new UserDetails { FName = "Asha", LName = "Rao", OdinGroupId = "O1" };
            UserDetails userSource = new UserDetails
            {
                UserId = "U2", GroupId = "G2", DeliveryAddresses = addresses, CategoryId = 3,
                Status = 1, DealerCode = "D1", OnlineStatus = 2,
                FName = "X", LName = "Y", OdinGroupId = "O2"
            };

            // Returning the same instance means the caller's object is updated in place, not
            // replaced.
            Assert.Same(user, user.updateDetails(userSource));
            Assert.Equal(new object[] { "U2", "G2", 3, 1, "D1", 2 },
                new object[] { user.UserId, user.GroupId, user.CategoryId, user.Status, user.DealerCode, user.OnlineStatus });
            // DeliveryAddresses ends up referring to the source's list itself, not to a copy, so
            // later changes to that list show through.
            Assert.Same(addresses, user.DeliveryAddresses);
            Assert.Equal(new[] { "Asha", "Rao", "O1" }, new[] { user.FName, user.LName, user.OdinGroupId });

            // The category record starts empty, and the test expects all eleven checked fields to
            // take the source's values.
            MessageCategoryInfo category = new MessageCategoryInfo();
            MessageCategoryInfo categorySource = new MessageCategoryInfo
            {
                MessageCategoryCode = "C", AssemblyFileName = "F.dll", AssemblyClassName = "N.C",
                MessageCategoryType = typeof(BaseMessageCategory), FormatterText = "T",
                IsOdinDependent = true, IsSystemDefined = true, IsActive = true,
                MessageCategoryId = 7, SMSVenderId = "V", TradeMessageType = 4
            };

            Assert.Same(category, category.updateDetails(categorySource));
            // The (byte) cast is needed because a boxed int 4 would not equal a byte property
            // value, so the test expects TradeMessageType to be a byte.
            Assert.Equal(new object[] { "C", "F.dll", "N.C", typeof(BaseMessageCategory), "T", true, true, true, 7, "V", (byte)4 },
                new object[] { category.MessageCategoryCode, category.AssemblyFileName, category.AssemblyClassName,
                    category.MessageCategoryType, category.FormatterText, category.IsOdinDependent,
                    category.IsSystemDefined, category.IsActive, category.MessageCategoryId,
                    category.SMSVenderId, category.TradeMessageType });
        }
    }
}
