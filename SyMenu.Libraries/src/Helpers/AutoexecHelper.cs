/*
 * Collects the menu items flagged to auto-execute either on start or on close by walking the whole
 * item tree from SyRootService.Instance. The result is available as entities, as names, or as one
 * newline-joined text. The walk is a self-referencing delegate: non-container items whose flag
 * matches are gathered, while containers are only descended into and never added. The final list
 * is ordered by AutoExecuteOnStartOrder in both modes.
 */
namespace SyMenu.Libraries.Helpers;

using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using System.Linq;

public static class AutoexecHelper
{
    public static string[] GetAllAutoexecEnabledItemNames(bool onStart)
    {
        return GetAllAutoexecEnabledItem(onStart).Select(i => i.Name).ToArray();
    }

    public static System.Collections.Generic.List<SyBaseEntity> GetAllAutoexecEnabledItem(bool onStart)
    {
        var listAutoexecItem = new System.Collections.Generic.List<SyBaseEntity>();
        // The delegate is declared as null first so the lambda assigned next can call itself
        // through recDel.
        AppDelegate.RecursionSyContainerDelegateVoid recDel = null;
        recDel = (parent) =>
        {
            // onStart selects which flag is tested: true checks AutoExecuteOnStart, false checks
            // AutoExecuteOnClose.
            var listItemContainer = from i in parent.ListItems where !(i is ISyContainer) && ((onStart && i.AutoExecuteOnStart) || (!onStart && i.AutoExecuteOnClose)) select i;
            listAutoexecItem.AddRange(listItemContainer);

            var listItemContainerRecursion = from i in parent.ListItems where i is ISyContainer select i as ISyContainer;
            foreach (var oChild in listItemContainerRecursion)
                recDel(oChild);
        };

        recDel(SyRootService.Instance);

        return (from i in listAutoexecItem orderby i.AutoExecuteOnStartOrder select i).ToList();
    }

    public static string GetAutoexecItemNamesAndStatus(bool onStart)
    {
        string strAutoexecBehaviourLine = string.Empty;
        strAutoexecBehaviourLine = string.Join(System.Environment.NewLine, GetAllAutoexecEnabledItemNames(onStart));
        // An empty join means no item matched, so the localized placeholder text is shown instead
        // of a blank line.
        if (strAutoexecBehaviourLine.Length == 0)
            return LangHelper.SyMenu_NoPrograms;

        return strAutoexecBehaviourLine;
    }
}
