using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using com.evtaro.thuphi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// Does the browser's part: wraps a request (a Json object as JSON) as the extension does, starts
// the host beside this exe, writes the frame, reads the answer frame and prints it decoded.
// Usage: SignClient request.json | SignClient TEST
class Program
{
    static void Main(string[] args)
    {
        string message;
        if (args[0] == "TEST")
            message = "{\"data\":\"TEST\"}";
        else
        {
            string payload = ZipData.CompressString(Utilities.Base64Encode(File.ReadAllText(args[0])));
            message = new JObject { ["data"] = new JObject { ["data"] = payload }.ToString(Formatting.None) }.ToString(Formatting.None);
        }

        string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "com.evtaro.thuphi.exe");
        bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        ProcessStartInfo start = new ProcessStartInfo(windows ? host : "mono", windows ? "" : "\"" + host + "\"")
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
        };
        using (Process process = Process.Start(start))
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            Stream stdin = process.StandardInput.BaseStream;
            stdin.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            stdin.Write(bytes, 0, bytes.Length);
            stdin.Close();

            BinaryReader stdout = new BinaryReader(process.StandardOutput.BaseStream);
            int length = stdout.ReadInt32();
            string data = JObject.Parse(Encoding.UTF8.GetString(stdout.ReadBytes(length)))["data"].ToString();
            process.WaitForExit();
            // "OK" and errors come as they are; a result comes compressed and base64-encoded.
            if (data == "OK" || data.StartsWith("{"))
                Console.WriteLine(data);
            else
                Console.WriteLine(JObject.Parse(Utilities.Base64Decode(ZipData.DecompressString(data))).ToString());
        }
    }
}
