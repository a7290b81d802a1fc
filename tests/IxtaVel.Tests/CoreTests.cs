/*
 * Checks that the shell's text lists cover what the trading module's source asks for, reading both
 * from the repository itself. Each test loads a list into a static store (MenuManager or
 * ConfigManager.dMsgMaster), pulls ids out of the module's .cs files with regular expressions and
 * looks each one up, so a new case or message key in the module fails here until Menus.txt or
 * Messages.txt gains the matching line.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using IxtaVel.Common;
using Xunit;

namespace IxtaVel.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Walks up from the test output folder until it finds the folder holding IxtaVel.slnx and
        /// joins the parts onto it; the run must sit below that folder, since Parent is null at the
        /// drive root.
        /// </summary>
        private static string RepoFile(params string[] parts)
        {
            DirectoryInfo objDir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(objDir.FullName, "IxtaVel.slnx")))
                objDir = objDir.Parent;
            return Path.Combine(new[] { objDir.FullName }.Concat(parts).ToArray());
        }

        private static string TradingSource(string strFile)
        {
            return File.ReadAllText(RepoFile("IxtaVelTrading", "src", strFile));
        }

        // Every menu id that TradingMenuManager.InvokeMenu switches on must be in the shell's menu
        // list: MenuManager.InvokeMenu drops an id it has no entity for.
        [Fact]
        public void MenuListHasAnEntityForEveryMenuTheModuleHandles()
        {
            MenuManager.LoadMenus(File.ReadAllLines(RepoFile("IxtaVelShell", "Menus.txt")));
            string strSwitch = TradingSource("TradingMenuManager.cs");
            // Only the text before InvokeTradeTicker is kept, so case labels in later methods are
            // not counted.
            strSwitch = strSwitch.Substring(0, strSwitch.IndexOf("private static void InvokeTradeTicker"));
            List<string> lstIds = Regex.Matches(strSwitch, "case \"(\\d+)\":").Cast<Match>().Select(m => m.Groups[1].Value).ToList();

            // The count pins the switch: adding or removing a case changes it.
            Assert.Equal(70, lstIds.Count);
            foreach (string strId in lstIds)
            {
                MenuEntity objEntity = MenuManager.GetMenuEntity(strId);
                Assert.True(objEntity != null, "no menu entity for " + strId);
                Assert.Equal("1", objEntity.ModuleId);
                Assert.False(string.IsNullOrEmpty(objEntity.MenuHeader));
            }
            Assert.Equal("OEPanel", MenuManager.GetMenuEntity("1001").UIContainerId);
            Assert.Null(MenuManager.GetMenuEntity("9999"));
        }

        // Every message id the module reads must be in the message list, and the pieces the order
        // checks join keep their spaces.
        [Fact]
        public void MessageListHasEveryMessageTheModuleShows()
        {
            ConfigManager.LoadMessages(File.ReadAllLines(RepoFile("IxtaVelShell", "Messages.txt")));
            // Only literal keys written as dMsgMaster["..."] with word characters are found;
            // Distinct keeps each key once however many files use it.
            IEnumerable<string> lstKeys = Directory.GetFiles(RepoFile("IxtaVelTrading", "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "dMsgMaster\\[\"(\\w+)\"\\]").Cast<Match>().Select(m => m.Groups[1].Value))
                .Distinct();

            foreach (string strKey in lstKeys)
                Assert.True(ConfigManager.dMsgMaster.ContainsKey(strKey), "no message " + strKey);
            // The two pieces are joined around a field name, so this shows that loading keeps
            // their trailing and leading spaces.
            Assert.Equal("Please enter Quantity greater than zero.",
                ConfigManager.dMsgMaster["NNSL44"] + "Quantity" + ConfigManager.dMsgMaster["NNSL45"]);
        }
    }
}
