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
        private static string RepoFile(params string[] parts)
        {
            DirectoryInfo objDir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(objDir.FullName, "IxtaVel.slnx")))
                objDir = objDir.Parent;
            return Path.Combine(new[] { objDir.FullName }.Concat(parts).ToArray());
        }

        private static string TradingSource(string strFile)
        {
            return File.ReadAllText(RepoFile("002_IxtaVelTrading", "src", strFile));
        }

        // Every menu id that TradingMenuManager.InvokeMenu switches on must be in the shell's menu
        // list: MenuManager.InvokeMenu drops an id it has no entity for.
        [Fact]
        public void MenuListHasAnEntityForEveryMenuTheModuleHandles()
        {
            MenuManager.LoadMenus(File.ReadAllLines(RepoFile("IxtaVelShell", "Menus.txt")));
            string strSwitch = TradingSource("TradingMenuManager.cs");
            strSwitch = strSwitch.Substring(0, strSwitch.IndexOf("private static void InvokeTradeTicker"));
            List<string> lstIds = Regex.Matches(strSwitch, "case \"(\\d+)\":").Cast<Match>().Select(m => m.Groups[1].Value).ToList();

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
            IEnumerable<string> lstKeys = Directory.GetFiles(RepoFile("002_IxtaVelTrading", "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "dMsgMaster\\[\"(\\w+)\"\\]").Cast<Match>().Select(m => m.Groups[1].Value))
                .Distinct();

            foreach (string strKey in lstKeys)
                Assert.True(ConfigManager.dMsgMaster.ContainsKey(strKey), "no message " + strKey);
            Assert.Equal("Please enter Quantity greater than zero.",
                ConfigManager.dMsgMaster["NNSL44"] + "Quantity" + ConfigManager.dMsgMaster["NNSL45"]);
        }

        // ThirdPartyWidget's ServiceManager.InvokeOperation("1", "112", …) reaches the handler the
        // start registered for module "1"; another module's operations do not.
        [Fact]
        public void OperationReachesTheHandlerOfItsModule()
        {
            List<string> lstCalls = new List<string>();
            ServiceManager.OperationHandlers["core-test"] = (strOperationId, param) => lstCalls.Add(strOperationId + ":" + param[0]);
            try
            {
                ServiceManager.InvokeOperation("core-test", "112", new object[] { "1001", "BUY", "OrderType", null });
                ServiceManager.InvokeOperation("core-other", "113", new object[] { "1001", "SELL", "OrderType", null });
            }
            finally
            {
                ServiceManager.OperationHandlers.Remove("core-test");
            }
            Assert.Equal(new[] { "112:1001" }, lstCalls);
        }

        // A menu goes to the module its entity names, with its parameters and menu object; a menu
        // that is not in the list reaches no module and reports false.
        [Fact]
        public void MenuReachesTheHandlerOfItsModule()
        {
            MenuManager.LoadMenus(new[] { "core-1|Core Test|100|200|MainPanel|core-test" });
            object[] param = { "BUY", null };
            List<object> lstCalls = new List<object>();
            MenuManager.MenuHandlers["core-test"] = (strMenuId, p, objMenu) => { lstCalls.Add(strMenuId); lstCalls.Add(p); return true; };
            try
            {
                Assert.True(MenuManager.InvokeMenu("core-1", param));
                Assert.False(MenuManager.InvokeMenu("core-unknown", param, null));
            }
            finally
            {
                MenuManager.MenuHandlers.Remove("core-test");
                MenuManager.MenuEntities.Remove("core-1");
            }
            Assert.Equal(new object[] { "core-1", param }, lstCalls);
        }
    }
}
