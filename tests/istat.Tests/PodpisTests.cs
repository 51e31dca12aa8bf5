/*
 * Signs a saved declaration with a throwaway certificate and checks the XML signature. openssl
 * makes the certificate and certmgr puts it into the current user's My store. While saving with
 * signing turned on, the certificate is picked by its subject in the form's certificate window.
 * The saved file must verify against that certificate and must stop verifying once an item's
 * invoice value is altered.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static istat.Tests.Okna;

namespace istat.Tests
{
    public class PodpisTests
    {
        // A self-signed certificate with its key in the current user's store, as PLATFORM.md says for Mono.
        // Mono does not load a key whose private exponent is a byte short (about one in ten): such a key is made anew.
        static X509Certificate2 Certyfikat(string nazwa)
        {
            // Up to five more certificates are made while the store shows none with a private key
            // for this subject. The last one made is returned either way.
            X509Certificate2 cert = NowyCertyfikat(nazwa);
            for (int i = 0; i < 5 && !MaKlucz(nazwa); i++)
                cert = NowyCertyfikat(nazwa);
            return cert;
        }

        static bool MaKlucz(string nazwa)
        {
            // Certificates are found by subject name, so each test's name must be unique, which
            // the GUID suffix provides.
            X509Store magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            magazyn.Open(OpenFlags.ReadOnly);
            bool jest = magazyn.Certificates.Find(X509FindType.FindBySubjectName, nazwa, false).Cast<X509Certificate2>().Any(c => c.HasPrivateKey);
            magazyn.Close();
            return jest;
        }

        static X509Certificate2 NowyCertyfikat(string nazwa)
        {
            string katalog = Path.Combine(Path.GetTempPath(), "istat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            string klucz = Path.Combine(katalog, "klucz.pem"), cert = Path.Combine(katalog, "cert.crt"), pfx = Path.Combine(katalog, "cert.pfx");
            // The arguments are joined into one command line without quoting, so the subject name
            // and temp paths must contain no spaces. -nodes leaves the key unencrypted for the
            // PKCS#12 step.
            Uruchom("openssl", "req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=" + nazwa + " -keyout " + klucz + " -out " + cert);
            // The key and certificate are packed into one PKCS#12 file under the same password
            // that the import below and the returned certificate use.
            Uruchom("openssl", "pkcs12 -export -in " + cert + " -inkey " + klucz + " -out " + pfx + " -passout pass:haslo -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            Uruchom("certmgr", "-add -c My " + cert);
            Uruchom("certmgr", "-importKey -c -p haslo My " + pfx);
            return new X509Certificate2(pfx, "haslo");
        }

        static void Uruchom(string program, string argumenty)
        {
            ProcessStartInfo p = new ProcessStartInfo(program, argumenty);
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            p.RedirectStandardError = true;
            // Both streams are read to the end and discarded before waiting, and any non-zero exit
            // code fails the test.
            using (Process proces = Process.Start(p))
            {
                proces.StandardOutput.ReadToEnd();
                proces.StandardError.ReadToEnd();
                proces.WaitForExit();
                Assert.Equal(0, proces.ExitCode);
            }
        }

        static bool Weryfikuj(XmlDocument doc, X509Certificate2 cert)
        {
            SignedXml podpis = new SignedXml(doc);
            podpis.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // Passing true checks only the signature value against the certificate's key, so the
            // self-signed certificate's chain is not validated.
            return podpis.CheckSignature(cert, true);
        }

        [Fact]
        public void SignedDeclarationVerifiesAndAChangedOneDoesNot()
        {
            string nazwa = "istat-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            X509Certificate2 cert = Certyfikat(nazwa);
            DeklF f = Dane.Wypelniona();
            Kliknij(f, "podpiszToolStripMenuItem");
            Assert.True(Pole<ToolStripMenuItem>(f, "podpiszToolStripMenuItem").Checked);
            Action<Form> wybierz = okno =>
            {
                ListView lista = Pole<ListView>(okno, "listaCertyfikatow");
                lista.Items.Cast<ListViewItem>().Single(i => i.Text == nazwa).Selected = true;
                Pole<Button>(okno, "okBtn").PerformClick();
            };
            string plik = Path.Combine(Path.GetTempPath(), nazwa + ".xml");
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", wybierz, plik);
            Assert.Empty(Komunikaty);

            XmlDocument doc = new XmlDocument();
            // Whitespace is kept as written, since any change to the signed content would alter
            // the digest and fail verification.
            doc.PreserveWhitespace = true;
            doc.Load(plik);
            Assert.True(Weryfikuj(doc, cert));

            ((XmlElement)doc.GetElementsByTagName("Towar")[0]).SetAttribute("WartoscFaktury", "1");
            Assert.False(Weryfikuj(doc, cert));

            // Cancelling the certificate window stops the save, and the certificate form is the
            // only window opened.
            Kliknij(f, "zapiszZgloszenieToolStripMenuItem", DialogResult.Cancel);
            Assert.Equal(new[] { "certForm" }, Otwarte);
            Dane.Zamknij(f);
        }
    }
}
