/*
 * Copies the license file named by the single command-line argument into the install folder
 * recorded in the local machine registry, replacing any existing copy, and reports each outcome in
 * a message box.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Windows;

namespace ImportLicense
{
    public class Program
    {

        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                // Any argument count other than one ends the program silently.
                return;
            }

            string sourceFile = args[0];
            if (!File.Exists(sourceFile))
            {
                MessageBox.Show("The specified file does not exist!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            string installPath = null;
            // OpenSubKey returns null when the key is absent, and a missing InstallPath value also
            // leaves installPath null.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\SyneZo\\SvnEasyBackup");
            if (key != null)
            {
                installPath = (string)key.GetValue("InstallPath");
                key.Close();
            }

            if (installPath == null)
            {
                MessageBox.Show("Failed to get SVN Easy Backup install path!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            string licFile = "SvnEasyBackup.license";
            string destFile = Path.Combine(installPath, licFile);

            try
            {
                // Copy failures such as denied access are caught below and shown as the exception
                // message.
                File.Copy(sourceFile, destFile, true);
                MessageBox.Show("The license has been succesfully installed!", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

    }
}
