/*
 * Drives the settings dialog in-process. Each test fills a session, opens the form with Show so
 * that its Load handler runs, then edits controls found by name or clicks buttons. It then checks
 * the session or the controls. Parallel runs are off for the whole assembly, because one test
 * swaps Console.Out, which is shared by the process, and the form registers itself in the static
 * App.TranslateForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Leads.Tests;

public class JobTests : IDisposable
{
    const string Format = "+421 905 123 456 [+421]";
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own session and must
    /// set Cfg before Open.
    /// </summary>
    readonly AppSession session = new("BazarSk", "Bazar.sk", new AppSettings());
    FrmBazarSkSetting form;

    // Shows the dialog as the program does, so that Load runs.
    FrmBazarSkSetting Open()
    {
        form = new FrmBazarSkSetting(session);
        form.Show();
        return form;
    }

    /// <summary>
    /// Single throws when no control, or more than one, carries the name, so a renamed control
    /// fails the test.
    /// </summary>
    T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    string Text(string name) => Get<Control>(name).Text;

    void Set(string name, string text) => Get<Control>(name).Text = text;

    /// <summary>
    /// xUnit calls this after each test; form stays null in tests that never open it.
    /// </summary>
    public void Dispose() => form?.Dispose();

    [Fact]
    public void OpenShowsTheSessionSettings()
    {
        session.Cfg.Username = "jan";
        // The session stores the password encrypted, and the assertion below expects the dialog to
        // show it decrypted.
        session.Cfg.Password = "secret".EncryptRSA();
        session.Cfg.PhoneFormat = Format;
        session.Cfg.IntervalDetailMax = 9;
        session.Cfg.FilterUrls = "a.sk,b.sk";
        Open();

        Assert.Equal("jan", Text("Username"));
        Assert.Equal("secret", Text("Password"));
        // Format is the second entry of the PhoneFormat list, so it is at index 1.
        Assert.Equal(1, Get<ComboBox>("PhoneFormat").SelectedIndex);
        Assert.Equal("9", Text("IntervalDetailMax"));
        Assert.Equal("a.sk,b.sk", Text("FilterUrls"));
    }

    [Fact]
    public void OkWritesTheDialogIntoTheSession()
    {
        Open();
        var before = DateTime.UtcNow;
        Set("Username", "eva");
        Set("Password", "pass");
        Get<ComboBox>("PhoneFormat").SelectedIndex = 2;
        // The assertion below shows that an entered 0 is stored as 1.
        Set("IntervalListMin", "0");
        Set("IntervalDetailMax", "7");
        // The trailing comma is dropped on save, so the expected value is a.sk,b.sk.
        Set("FilterUrls", "a.sk,b.sk,");
        Get<Button>("btnOK").PerformClick();

        var cfg = session.Cfg;
        Assert.Equal("eva", cfg.Username);
        Assert.NotEqual("pass", cfg.Password);
        Assert.Equal("421 905 123 456 [421]", cfg.PhoneFormat);
        Assert.Equal(1, cfg.IntervalListMin);
        Assert.Equal(7, cfg.IntervalDetailMax);
        Assert.Equal("a.sk,b.sk", cfg.FilterUrls);
        Assert.True(session.LastUpdate >= before);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);

        // Even with the box emptied, SetCfg puts pass back, so it refills the box from the stored,
        // encrypted value.
        Set("Password", "");
        form.SetCfg(cfg);
        Assert.Equal("pass", Text("Password"));
    }

    [Fact]
    public void OkWithAnIntervalThatIsNoNumberLogsTheError()
    {
        session.Cfg.IntervalNextPageMin = 4;
        Open();
        Set("IntervalNextPageMin", "abc");
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally restores the real console even if the click throws.
        try { Get<Button>("btnOK").PerformClick(); }
        finally { Console.SetOut(console); }

        // App.Debug writes the category before the message, so this text marks a logged error,
        // while the stored value stays 4.
        Assert.Contains("ERROR Func3, ", output.ToString());
        Assert.Equal(4, session.Cfg.IntervalNextPageMin);
    }

    [Fact]
    public void ResetDefaultFillsInANewAppSettings()
    {
        session.Cfg.Username = "jan";
        session.Cfg.IntervalListMax = 30;
        session.Cfg.IsSaveOnlyHasPhone = true;
        Open();
        // Reset fills the controls from a new AppSettings and drops the values taken from the
        // session.
        Get<Button>("BtnReset").PerformClick();

        var defaults = new AppSettings();
        Assert.Equal("", Text("Username"));
        Assert.Equal(defaults.IntervalListMax.ToString(), Text("IntervalListMax"));
        Assert.False(Get<CheckBox>("IsSaveOnlyHasPhone").Checked);
        Assert.Equal(defaults.FilterUrls, Text("FilterUrls"));
    }

    [Fact]
    public void PrefixPreviewJoinsTheFormatCodeToEachPrefix()
    {
        Open();
        Get<ComboBox>("PhoneFormat").SelectedIndex = 1;
        // Text typed into the box reaches Cfg at once; with the +421 format each prefix is shown
        // with +421 before it.
        Set("FilterPhoneInitial", "905\n911");

        Assert.Equal("905\n911", session.Cfg.FilterPhoneInitial);
        Assert.Equal(Format, session.Cfg.PhoneFormat);
        var info = Text("FilterPhoneInitialInfo");
        Assert.Contains("+421905", info);
        Assert.Contains("+421911", info);
    }

    [Fact]
    public void SaveOnlyWithPhoneIsStoredAtOnce()
    {
        Open();
        Get<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
    }

    [Fact]
    public void TranslateFormSetsTheLabelsFromCT()
    {
        Open();
        // Opening the form registers it for translation and sets its labels from the CT defaults.
        Assert.Contains(form, App.TranslateForms);
        Assert.Equal("Get list", Text("LblIntervalList"));
        Assert.Equal("Get detail", Text("LblIntervalDetail"));
        Assert.Equal("Options", form.Text);
    }

    [Fact]
    public void SetDataSwapsTheListsAndStampsLastUpdate()
    {
        var before = DateTime.UtcNow;
        var results = new System.Collections.Generic.List<Lead>();
        var logs = new System.Collections.Generic.List<Log>();
        // SetData keeps the very list objects it is given and stamps LastUpdate in UTC.
        session.SetData(results, logs);

        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.True(session.LastUpdate >= before);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
    }

    [Fact]
    public void OlxUserReadsItsDataFromJson()
    {
        // JSON with an empty data object still yields a non-null data property.
        Assert.NotNull(JsonConvert.DeserializeObject<OlxUser>("{\"data\":{}}").data);
    }
}
