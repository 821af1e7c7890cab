/*
 * Reads the installed Chrome version from the registry and, once the user confirms, downloads a
 * chromedriver zip for that major version into a Documents working folder, extracts it and puts
 * chromedriver.exe beside this executable. FormMain_Load runs first and stores the single
 * command-line argument in appName, which the click handler uses as a subfolder of the working
 * path. The click handler calls GetChromeVersion, asks for confirmation, downloads, checks the
 * file size, extracts, places the driver and deletes temporary files. Every failure inside the
 * download step closes the progress dialog and shows one error message.
 */
using System;
using System.Runtime.InteropServices;

using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GetChromeDriver
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns the system time in milliseconds, which Wait uses to measure elapsed time.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int timeGetTime(); //時間取得

        /// <summary>
        /// Joined to both the working folder and the executable folder for the existence checks,
        /// deletes, move and copy.
        /// </summary>
        private string chromefile = "chromedriver.exe"; // ドライバーのファイル名
        /// <summary>
        /// Set only by FormMain_Load from the one command-line argument.
        /// </summary>
        private string appName = "";

        #region コンストラクター
        public FormMain()
        {
            InitializeComponent();
        }

        private void btndownload_Click(object sender, EventArgs e)
        {

            // 開始パスの設定
            string progpath = System.Windows.Forms.Application.ExecutablePath;
            // The executable's own folder, where the driver ends up.
            string currentpath = System.IO.Path.GetDirectoryName(progpath);

            // Ends with a separator so file names can be appended directly.
            string tmppath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\SolreZo\" + appName + @"\";
            string binpath = currentpath + @"\";


            // Returns the sentinel "不明" when no Chrome entry is found, which stops the update
            // below.
            string version = this.GetChromeVersion();
            MessageBox.Show("インストールされているChromeのバージョンは、\r\n" + version + "です。", "Chromeのバージョン", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (version == "不明") // Chromeが見付からなかったときは更新しない
            {
                return;
            }


            string messagea = "このChromeのバージョン(" + version + ")に対応したchromedriverをダウンロードして更新しますか？";

            // Only the major part is used, e.g. "120.0.6099.110" gives "120", which selects the
            // ".../ChromeDriver/V120/chromedriver_win32.zip" download.
            string[] ss = version.Split('.');
            string versionH = ss[0];


            DialogResult result = MessageBox.Show(messagea, "chromedriverのダウンロード", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (result == DialogResult.Yes)
            {

                // 更新中ダイアログを表示
                FormMsg fmMsg = new FormMsg();

                try
                {
                    fmMsg.Show();
                    if (Directory.Exists(tmppath) == false) // ダウンロード先フォルダが存在しなかったら作成する。
                    {
                        //フォルダが見つからなかったときは作る
                        try
                        {
                            System.IO.Directory.CreateDirectory(tmppath);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(tmppath + "フォルダが作成できませんでした。\r\n手動で作成し、再度実行してください。", "chromedriverの更新", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            fmMsg.Close();
                            return;
                        }
                    }


                    // 不要なファイルが存在していたら削除する

                    if (File.Exists(tmppath + chromefile) == true)
                    {
                        // Removes leftovers from an earlier run so the new download and extraction
                        // start from an empty state.
                        File.Delete(tmppath + chromefile);
                    }
                    if (File.Exists(tmppath + "chromedriver_win32.zip") == true)
                    {
                        File.Delete(tmppath + "chromedriver_win32.zip");
                    }


                    // The download target below is a relative file name, so the current directory
                    // must be the working folder first; otherwise the zip would be saved elsewhere
                    // and the size check would not find it.
                    Directory.SetCurrentDirectory(tmppath);
                    using (WebClient wc = new System.Net.WebClient())
                    {
                        // No slash is added between the configured base URL and "ChromeDriver", so
                        // the setting must end with one; HTTP errors throw and reach the outer
                        // catch.
                        wc.DownloadFile(

                            System.Configuration.ConfigurationManager.AppSettings["DownloadBaseUrl"] + "ChromeDriver/V"+ versionH + @"/chromedriver_win32.zip"
                            , @"chromedriver_win32.zip"
                            );
                    }

                   FileInfo ff = new FileInfo(tmppath + "chromedriver_win32.zip");

                    long fsize = ff.Length;

                    // A zip of 19584 bytes or less is treated as no driver for this version, and
                    // the handler returns with message A.
                    if(fsize <= 19584)
                    {
                        fmMsg.Close();
                        System.Windows.Forms.MessageBox.Show(
                            "ご利用のChromeのバージョンに対応したchromedriverが見付かりませんでした。A\r\n " +
                            "https://support.example/ChromeDriverV115orNewer.html\r\n" +
                            "をご参照ください");
                        return;
                    }


                    //// chromedriver_win32.zip を解凍する

                    C1.C1Zip.C1ZipFile zip = new C1.C1Zip.C1ZipFile(tmppath + "chromedriver_win32.zip");
                    // Extracts all entries into the working folder; the paths used below expect a
                    // chromedriver-win32 subfolder for major versions 115 and above and the exe at
                    // the top level otherwise.
                    zip.Entries.ExtractFolder(tmppath);

                    // Pumps messages for 100 ms so the progress dialog stays responsive between
                    // file steps.
                    Wait(100);

                    // then copy it to exe folder
                    // chromedriverが存在していたら削除する
                    if (File.Exists(binpath + chromefile) == true)
                    {
                        File.Delete(binpath + chromefile);
                    }

                    // Throws FormatException if the major part is not numeric, which the outer
                    // catch reports.
                    int ver = int.Parse(versionH);

                    // The old driver was deleted just above, so Move cannot fail on an existing
                    // destination; the older layout uses Copy with overwrite instead.
                    if(ver >= 115)
                    {
                        // chrmedriverファイルを exe dir上に 移動
                        File.Move(tmppath + @"\chromedriver-win32\" + chromefile, binpath + chromefile);

                    }
                    else
                    {
                        // chrmedriverファイルを exe dir上に 移動
                        File.Copy(tmppath + chromefile, binpath + chromefile, true);
                    }

                    Wait(100);


                    // 不要なファイルが存在していたら削除する
                    if (File.Exists(tmppath + chromefile) == true)
                    {
                        // Deletes the extracted exe and the zip so the next run starts clean.
                        File.Delete(tmppath + chromefile);
                    }
                    if (File.Exists(tmppath + "chromedriver_win32.zip") == true)
                    {
                        File.Delete(tmppath + "chromedriver_win32.zip");
                    }


                    fmMsg.Close();

                    string messageb = "更新が完了しました。\r\n起動し直してください。";
                    MessageBox.Show(messageb, "chromedriverの更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Closing the main form after success ends the program.
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Download, extraction, parsing and file-move errors all end here, with
                    // message B plus the exception text.
                    fmMsg.Close();
                    System.Windows.Forms.MessageBox.Show(
                        "ご利用のChromeのバージョンに対応したchromedriverが見付かりませんでした。B\r\n "+
                        "https://support.example/ChromeDriverV115orNewer.html\r\n" +
                        "をご参照ください\r\n" + ex.Message);
                }
            }
        }

        #endregion


        // 指定した時間だけ待つ
        private void Wait(long waittime)
        {
            // Busy-waits until waittime milliseconds have passed, calling DoEvents so the UI keeps
            // handling messages.
            long startTime = timeGetTime();   // 開始時刻
            while ((timeGetTime() - startTime) < waittime)
            {
                Application.DoEvents();
            }
        }



        /// <summary>
        /// インストールされているGoogle Chromeのバージョンを返します。
        /// </summary>
        /// <returns>
        /// 成功した場合はバージョン文字列を返します。
        /// 失敗した場合は"不明"を返します。</returns>
        private String GetChromeVersion()
        {
            string osarch = string.Empty;
            // On 64-bit Windows the Wow6432Node branch is tried first.
            if (Environment.Is64BitOperatingSystem){
                osarch = "Wow6432Node\\" ;
            }
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            // Tries four locations in order: LocalMachine and CurrentUser with the osarch prefix,
            // then both without it; on 32-bit systems the prefix is empty, so the same two paths
            // are tried twice.
            Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(
                @"Software\" + osarch + @"Google\Update\Clients");

            if (subkey == null)
            {
                key = Microsoft.Win32.Registry.CurrentUser;
                subkey = key.OpenSubKey(
                    @"Software\" + osarch + @"Google\Update\Clients");
            }
            if (subkey == null)
            {
                key = Microsoft.Win32.Registry.LocalMachine;
                subkey = key.OpenSubKey(
                    @"Software\Google\Update\Clients");
            }
            if (subkey == null)
            {
                key = Microsoft.Win32.Registry.CurrentUser;
                subkey = key.OpenSubKey(
                    @"Software\Google\Update\Clients");
            }
            if (subkey != null)
            {
                var keys = subkey.GetSubKeyNames();
                // Each subkey is one product; the first whose "name" equals "Google Chrome",
                // ignoring case, supplies its "pv" value as the version.
                foreach (String skey in keys)
                {
                    Object name = subkey.OpenSubKey(skey).GetValue("name");
                    bool isGoogleChrome = false;
                    if (name != null)
                    {
                        isGoogleChrome = name.ToString().Equals("Google Chrome",
                            StringComparison.InvariantCultureIgnoreCase);
                    }
                    if (isGoogleChrome)
                    {
                        return subkey.OpenSubKey(skey).GetValue("pv").ToString();
                    }
                }
            }
            // Returned when no key was found or no subkey matched.
            return "不明";
        }



        private void FormMain_Load(object sender, EventArgs e)
        {
            //コマンドライン引数を配列で取得
            string[] cmdArgs = System.Environment.GetCommandLineArgs();


            // Exactly two entries means the program path plus one argument; any other count shows
            // a message and exits.
            if (cmdArgs.Length == 2)
            {
                appName = cmdArgs[1]; // 0 番目は 自分のファイル名
                return;
            }

            // 引数がない場合
            System.Windows.Forms.MessageBox.Show("直接実行できません。");
            Close();
            Application.Exit();
        }
    }
}
