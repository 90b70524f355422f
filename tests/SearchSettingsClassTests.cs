/*
 * Checks the static search state of SearchSettingsClass on a three-row list whose rows split on
 * spaces into columns. It covers which rows match for a column and case setting, and how next and
 * previous steps move, stop at the ends or wrap. The state is shared, so each test sets it before
 * searching.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PackageEditor.SearchSettingsClass;

public class SearchSettingsClassTests
{
    static ListView Search(string Match, int Column, bool Case)
    {
        MatchType = Column;
        CaseSensitive = Case;
        ListView List = new ListView();
        foreach (string Row in new[] { "Core 1", "gui core", "corelib 2" })
        {
            List.Items.Add(new ListViewItem(Row.Split(' ')));
        }
        ReloadMatches(List, Match);
        return List;
    }

    [Fact]
    public void ReloadMatchesFindsRowsByColumnAndCase()
    {
        Search("core", 0, false);
        // Ignoring case, column 0 of rows 0 and 2 contains core, while row 1 holds gui there.
        Assert.Equal(new[] { 0, 2 }, Matches);
        Search("core", 0, true);
        Assert.Equal(new[] { 2 }, Matches);
        Search("core", 1, false);
        Assert.Equal(new[] { 1 }, Matches);
    }

    [Fact]
    public void NextMatchStepsStaysAtLastAndWraps()
    {
        WrapAround = false;
        Selected = -1;
        Search("core", 0, false);
        Assert.Equal(0, GetNextMatch());
        Assert.Equal(2, GetNextMatch());
        Assert.Equal(2, GetNextMatch());
        WrapAround = true;
        Assert.Equal(0, GetNextMatch());
        Assert.Equal(2, GetNextMatch());
    }

    [Fact]
    public void PreviousMatchStepsStaysAtFirstWrapsAndKeepsSelectedWithoutMatches()
    {
        WrapAround = false;
        Selected = 2;
        Search("core", 0, false);
        Assert.Equal(0, GetPreviousMatch());
        Assert.Equal(0, GetPreviousMatch());
        WrapAround = true;
        Assert.Equal(2, GetPreviousMatch());
        Search("none", 0, false);
        // With no matches, both directions return the current selection, 2.
        Assert.Equal(2, GetNextMatch());
        Assert.Equal(2, GetPreviousMatch());
    }

    [Fact]
    public void ReloadMatchesFromWorkerRunsOnListThread()
    {
        ListView List = Search("", 0, false);
        // Reading Handle creates the window on the test thread, and DoEvents keeps that thread
        // pumping messages while the worker runs.
        _ = List.Handle;
        Thread Worker = new Thread(() => ReloadMatches(List, "gui"));
        Worker.Start();
        while (Worker.IsAlive)
        {
            Application.DoEvents();
        }
        Assert.Equal(new[] { 1 }, Matches);
    }
}
