using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    [Theory]
    [InlineData(false, "makinguser")]
    [InlineData(true, "MenuPre")]
    public void ChangeLevGoesToMenuOnlyWithSavedUser(bool saved, string level)
    {
        if (saved) PlayerPrefs.SetString("user", "ala");
        Add<ChangeLev>();
        Engine.Step(0.02f);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Null(GameObject.Find("object"));
    }
}
