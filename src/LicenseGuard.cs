using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace WELROFEN.Licensing
{
    /// <summary>
    /// Guards the building calls: a licence key signed for this PC, or else a trial of
    /// LC.Licensing.TrialDays days counted from the first use on this PC. The trial record and the
    /// key live in the user's local application data, outside the install folder, so installing
    /// again starts no new trial. The state is read once and kept until Refresh.
    /// </summary>
    internal static class LicenseGuard
    {
        const string Product = "WELROFEN.RibbonDXNet";
        const string Maker = "Galnobex Consulting";
        const int Unlimited = 36500;

        /// <summary>
        /// Modulus of the RSA public key (exponent 65537) that checks the signature of a key; the
        /// private key that signs keys is not kept here.
        /// </summary>
        const string PublicModulus =
            "hUCaAr6JOrFOqbXDJsp56ne6UjKQbCYQl0uoFGoSRLfiATILL3fzwvbXOkY9+UJlw+gXr6u3Kj9VAfKKNxyJQdfqQND+zTq7rbQEkLsQSPGkFP6N0ZMf9dryuumsaSIJSUOBJFmbAlSMt9RpyRqM6+QoU2h4KefPLmVWHaIDAD/QbJoi/bzeP2Njvn8Zyln8DJYgU0ZDW1wBZ1XcLKEhskEAQRChIpOUsT5aQZi7uPbnd6Z9Fs9L4lUR4HczPpDjDPiPqZgJ6kYL6pgAXoPHgmL+KJzmgzAi96l8hz72ihTKFmGvGxthgLYLbyDKLjYWO2PS/RdxBeQmG0YiZYNU1Q==";

        static readonly object Gate = new object();
        static bool loaded;
        static LicenseState state;
        static string licensee = "";
        static bool keyed;
        static DateTime expires;

        static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WELROFEN", Product);
        internal static string TrialFile => Path.Combine(Folder, "trial.dat");
        static string KeyFile => Path.Combine(Folder, "licence.key");

        static int TrialDays
        {
            get
            {
                foreach (AssemblyMetadataAttribute meta in typeof(LicenseGuard).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
                {
                    if (meta.Key == "LC.Licensing.TrialDays")
                        return int.Parse(meta.Value, CultureInfo.InvariantCulture);
                }
                return 0;
            }
        }

        /// <summary>Eight upper-case hex characters drawn from this PC's name, the same each time.</summary>
        public static string MachineCode
        {
            get
            {
                using SHA256 sha = SHA256.Create();
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
                return BitConverter.ToString(hash, 0, 4).Replace("-", "");
            }
        }

        /// <summary>The next call reads the stored key and the trial record again.</summary>
        public static void Refresh()
        {
            lock (Gate)
                loaded = false;
        }

        /// <summary>Passes while licensed or in the trial; otherwise throws with the status text.</summary>
        public static void Ensure()
        {
            Load();
            if (state != LicenseState.Licensed && state != LicenseState.Trial)
                throw new InvalidOperationException(Status());
        }

        /// <summary>Stores the key for this PC when it verifies; anything else stores nothing.</summary>
        public static bool Activate(string key)
        {
            key = (key ?? "").Trim();
            if (!Verify(key, out _, out _))
                return false;
            Directory.CreateDirectory(Folder);
            File.WriteAllText(KeyFile, key);
            Refresh();
            return true;
        }

        public static bool IsLicensed()
        {
            Load();
            return state == LicenseState.Licensed;
        }

        public static string Licensee()
        {
            Load();
            return state == LicenseState.Licensed ? licensee : "";
        }

        public static int DaysRemaining()
        {
            Load();
            if (state == LicenseState.Licensed && expires == DateTime.MaxValue)
                return Unlimited;
            if (state == LicenseState.Licensed || state == LicenseState.Trial)
                return Math.Max(0, (expires - DateTime.UtcNow.Date).Days);
            return 0;
        }

        public static string Status()
        {
            Load();
            string date = expires.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            switch (state)
            {
                case LicenseState.Licensed:
                    return expires == DateTime.MaxValue ? "Licensed to " + licensee + "." : "Licensed to " + licensee + " -- expires " + date + ".";
                case LicenseState.Trial:
                    return "Trial: " + DaysRemaining() + " day(s) remaining (expires " + date + ").";
                case LicenseState.Expired:
                    return keyed
                        ? "Your " + Product + " licence expired on " + date + ". Please contact " + Maker + "."
                        : "Your " + TrialDays + "-day trial of " + Product + " has expired. Please contact " + Maker + ".";
                case LicenseState.Tampered:
                    return "The " + Product + " trial record on this PC was altered. Please contact " + Maker + ".";
                default:
                    return "The " + Product + " licence key on this PC is not valid. Please contact " + Maker + ".";
            }
        }

        static void Load()
        {
            lock (Gate)
            {
                if (loaded)
                    return;
                licensee = "";
                keyed = File.Exists(KeyFile);
                if (keyed)
                    LoadKey(File.ReadAllText(KeyFile).Trim());
                else
                    LoadTrial();
                loaded = true;
            }
        }

        static void LoadKey(string key)
        {
            if (!Verify(key, out string name, out DateTime? end))
            {
                state = LicenseState.Invalid;
                return;
            }
            licensee = name;
            expires = end ?? DateTime.MaxValue;
            state = DateTime.UtcNow.Date < expires ? LicenseState.Licensed : LicenseState.Expired;
        }

        static void LoadTrial()
        {
            DateTime now = DateTime.UtcNow;
            DateTime firstUse = now;
            if (!File.Exists(TrialFile))
                WriteTrialRecord(now);
            else if (!ReadTrialRecord(out firstUse) || now < firstUse)
            {
                // An altered record, or a clock set back before the recorded first use.
                state = LicenseState.Tampered;
                return;
            }
            expires = firstUse.Date.AddDays(TrialDays);
            state = now.Date < expires ? LicenseState.Trial : LicenseState.Expired;
        }

        /// <summary>The record is the first use (UTC) and a code that ties it to this PC.</summary>
        internal static void WriteTrialRecord(DateTime firstUseUtc)
        {
            string stamp = firstUseUtc.ToString("o", CultureInfo.InvariantCulture);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(TrialFile, stamp + "|" + RecordCode(stamp));
        }

        static bool ReadTrialRecord(out DateTime firstUseUtc)
        {
            firstUseUtc = default;
            string[] parts = File.ReadAllText(TrialFile).Trim().Split('|');
            return parts.Length == 2 && parts[1] == RecordCode(parts[0])
                && DateTime.TryParse(parts[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out firstUseUtc);
        }

        static string RecordCode(string stamp)
        {
            using HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Product + "|" + MachineCode));
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(stamp)));
        }

        /// <summary>
        /// A key is "payload.signature", both base64; the payload is "licensee|machine code|end
        /// date (yyyy-mm-dd or empty)" and the signature its RSA SHA-256 signature. It verifies
        /// only with a good signature and this PC's machine code.
        /// </summary>
        static bool Verify(string key, out string name, out DateTime? end)
        {
            name = "";
            end = null;
            try
            {
                string[] parts = key.Split('.');
                if (parts.Length != 2)
                    return false;
                byte[] payload = Convert.FromBase64String(parts[0]);
                using RSA rsa = RSA.Create();
                rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(PublicModulus), Exponent = new byte[] { 1, 0, 1 } });
                if (!rsa.VerifyData(payload, Convert.FromBase64String(parts[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    return false;
                string[] fields = Encoding.UTF8.GetString(payload).Split('|');
                if (fields.Length != 3 || fields[1] != MachineCode)
                    return false;
                name = fields[0];
                if (fields[2].Length > 0)
                    end = DateTime.ParseExact(fields[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
