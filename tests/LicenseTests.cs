/*
 * Exercises the trial licensing that the control checks through LicenseGuard: a new trial, an
 * expired one, an altered or future-dated trial record, and refused activation keys. Tests move
 * the trial's start by writing a back-dated record with WriteTrialRecord. They call Refresh after
 * every change to the file, before any assertion reads the status.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WELROFEN.Licensing;
using Xunit;

namespace WELROFEN.RibbonDXNet.Tests
{
    /// <summary>Each test starts in a new trial, as on a PC that never ran the control.</summary>
    public class LicenseTests : IDisposable
    {
        /// <summary>
        /// Cleaning up in the constructor as well removes a trial file left by an earlier run, so
        /// every test starts with a new 30-day trial.
        /// </summary>
        public LicenseTests() => Dispose();

        public void Dispose()
        {
            File.Delete(LicenseGuard.TrialFile);
            LicenseGuard.Refresh();
        }

        static string Date(DateTime day) => day.ToString("yyyy-MM-dd");

        [Fact]
        public void ANewPcRunsTheTrial()
        {
            RibbonDXNet rib = new RibbonDXNet();
            // The expiry is 30 days after today's UTC date.
            Assert.Equal("Trial: 30 day(s) remaining (expires " + Date(DateTime.UtcNow.Date.AddDays(30)) + ").", rib.Status());
            Assert.Equal(30, rib.DaysRemaining());
            Assert.False(rib.IsLicensed());
            Assert.Equal("", rib.Licensee());
            // The machine code is eight upper-case hex digits and is the same for every instance
            // on this PC.
            Assert.Matches("^[0-9A-F]{8}$", rib.MachineCode());
            Assert.Equal(rib.MachineCode(), new RibbonDXNet().MachineCode());
            rib.AddPage("Home");

            // A trial that started 29 days ago leaves 1 day. At 30 days, as in the next test, it
            // has expired.
            LicenseGuard.WriteTrialRecord(DateTime.UtcNow.AddDays(-29));
            LicenseGuard.Refresh();
            Assert.Equal(1, rib.DaysRemaining());
        }

        [Fact]
        public void AnExpiredTrialRefusesTheBuildingCallsAndEmbedIn()
        {
            RibbonDXNet rib = new RibbonDXNet();
            LicenseGuard.WriteTrialRecord(DateTime.UtcNow.AddDays(-30));
            LicenseGuard.Refresh();
            const string expired = "Your 30-day trial of WELROFEN.RibbonDXNet has expired. Please contact Galnobex Consulting.";
            Assert.Equal(expired, rib.Status());
            Assert.Equal(0, rib.DaysRemaining());
            Assert.Equal(expired, Assert.Throws<InvalidOperationException>(() => rib.AddPage("Home")).Message);
            Assert.Equal(expired, Assert.Throws<InvalidOperationException>(() => rib.SetText("Home", "Edit", "Find", "x")).Message);
            using Form form = new Form();
            // EmbedIn throws as well and creates no window, so Handle stays 0.
            Assert.Throws<InvalidOperationException>(() => ((IRibbonDXNet)rib).EmbedIn(form.Handle.ToInt32(), 0, 0, 150, 800));
            Assert.Equal(0, ((IRibbonDXNet)rib).Handle);
        }

        [Fact]
        public void AnAlteredRecordOrAClockSetBackIsTampered()
        {
            RibbonDXNet rib = new RibbonDXNet();
            LicenseGuard.WriteTrialRecord(DateTime.UtcNow.AddDays(-40));
            // Moving the record's year forward by editing its text makes the record count as
            // altered, and building calls then throw with that text.
            File.WriteAllText(LicenseGuard.TrialFile, File.ReadAllText(LicenseGuard.TrialFile).Replace(DateTime.UtcNow.AddDays(-40).Year + "-", DateTime.UtcNow.Year + 1 + "-"));
            LicenseGuard.Refresh();
            const string tampered = "The WELROFEN.RibbonDXNet trial record on this PC was altered. Please contact Galnobex Consulting.";
            Assert.Equal(tampered, Assert.Throws<InvalidOperationException>(() => rib.AddPage("Home")).Message);

            // A start date in the future, as when the clock is set back, gives the same status and
            // 0 days.
            LicenseGuard.WriteTrialRecord(DateTime.UtcNow.AddDays(2));
            LicenseGuard.Refresh();
            Assert.Equal(tampered, rib.Status());
            Assert.Equal(0, rib.DaysRemaining());
        }

        [Fact]
        public void AWrongKeyIsRefusedAndNothingIsStored()
        {
            RibbonDXNet rib = new RibbonDXNet();
            string before = rib.Status();
            Assert.Equal("INVALID KEY", rib.Activate("LICENSE_KEY"));
            // A key with two base64 parts and a zero-filled second part is refused just like a
            // plain word and an empty string.
            Assert.Equal("INVALID KEY", rib.Activate(Convert.ToBase64String(new byte[] { 65, 124, 66, 124 }) + "." + Convert.ToBase64String(new byte[256])));
            Assert.Equal("INVALID KEY", rib.Activate(""));
            LicenseGuard.Refresh();
            Assert.Equal(before, rib.Status());
            Assert.False(rib.IsLicensed());
            // A refused key leaves the status unchanged and writes no .key file beside the trial
            // file.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(LicenseGuard.TrialFile), "*.key"));
        }
    }
}
