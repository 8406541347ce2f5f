/*
 * The ID is the machine-id file's trimmed text, or the computer name if the file is absent, joined
 * with "/" and the version, hashed with SHA-256. The first 8 hash bytes become the ID, so a new
 * version on the same machine gives a different ID.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ID
{
    /// <summary>
    /// このPCのID（解析ツールのパスワード判定用）。
    /// OSのマシンID（/etc/machine-id、無ければコンピュータ名）とアプリケーションバージョンから算出する。
    /// </summary>
    public class IDLibrary
    {
        /// <summary>マシンIDファイル</summary>
        private const string MachineIdFile = "/etc/machine-id";

        /// <summary>ID（16桁の16進数）</summary>
        public string ID { get; private set; }

        /// <param name="appVersion">アプリケーションバージョン</param>
        public IDLibrary(string appVersion)
        {
            string machine = File.Exists(MachineIdFile) ? File.ReadAllText(MachineIdFile).Trim() : Environment.MachineName;
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(machine + "/" + appVersion));
                // BitConverter writes uppercase pairs joined by dashes, such as "1A-2B"; removing
                // the dashes leaves 16 hex digits from the 8 bytes.
                ID = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }
    }
}
