using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Media;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace DeviceLib.soundPlayer
{
    /// <summary>
    /// 语音播报：把资源里的 WAV 接成一段后播放（SoundPlayer）。没有声卡时不算出错。
    /// 语音服务的令牌向本机服务的 URL_HTTP + /api/Sound/baiduToken 请求（URL_HTTP 取自程序配置）。
    /// </summary>
    public class SoundHelper
    {
        public delegate void PlayCallBack(bool isSuccess, string errorMsg, Exception exception);

        public enum WavType
        {
            ZERO,
            ONE,
            TWO,
            THREE,
            FOUR,
            FIVE,
            SIX,
            SEVEN,
            EIGHT,
            NINE,
            DOT,
            DEL_NUM,
            CLEAR,
            MAX,
            NUM_0,
            NUM_1,
            NUM_2,
            NUM_3,
            NUM_4,
            NUM_5,
            NUM_6,
            NUM_7,
            NUM_8,
            NUM_9,
            NUM_POINT,
            DELETE,
            SHOULD_PAY_ZERO
        }

        private const string TOKEN_PATH = "/api/Sound/baiduToken";
        private static string apiKey;
        private static string secretKey;
        private static string token;
        private static readonly object playLock = new object();

        public static void initialize(string apiKey, string secretKey)
        {
            SoundHelper.apiKey = apiKey;
            SoundHelper.secretKey = secretKey;
        }

        /// <summary>
        /// 取语音令牌；失败只记日志，本地播报不受影响。
        /// </summary>
        public static void RequestToken()
        {
            string baseUrl = getBaseUrl();
            if (string.IsNullOrEmpty(baseUrl) || string.IsNullOrEmpty(apiKey))
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string url = baseUrl.TrimEnd('/') + TOKEN_PATH + "?grant_type=client_credentials&client_id="
                        + Uri.EscapeDataString(apiKey) + "&client_secret=" + Uri.EscapeDataString(secretKey ?? "");
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        JObject result = JObject.Parse(client.DownloadString(url));
                        JToken value = result["access_token"] ?? (result["data"] as JObject)?["access_token"];
                        token = value?.ToString();
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("RequestToken: " + e.Message);
                }
            });
        }

        private static string getBaseUrl()
        {
            try
            {
                ClientSettingsSection section = ConfigurationManager.GetSection("applicationSettings/CashierNew.Properties.MxConfig") as ClientSettingsSection;
                return section?.Settings.Get("URL_HTTP")?.Value?.ValueXml?.InnerText;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void playWav(Stream stream, int count, bool isAsync, PlayCallBack callBack)
        {
            MergeAndPlay(new List<Stream> { stream }, count, isAsync, callBack);
        }

        public static void MergeAndPlayWavFile(List<Stream> streams, int count, PlayCallBack callBack)
        {
            MergeAndPlay(streams, count, true, callBack);
        }

        private static void MergeAndPlay(List<Stream> streams, int count, bool isAsync, PlayCallBack callBack)
        {
            byte[] wav;
            try
            {
                wav = merge(streams);
            }
            catch (Exception e)
            {
                callBack?.Invoke(false, "语音文件有误", e);
                return;
            }
            Action play = () =>
            {
                lock (playLock)
                {
                    try
                    {
                        for (int i = 0; i < Math.Max(1, count); i++)
                        {
                            // Without a sound device Mono's PlaySync never returns: the clip
                            // plays for its own length and is then stopped.
                            using (SoundPlayer player = new SoundPlayer(new MemoryStream(wav)))
                            {
                                player.Play();
                                System.Threading.Thread.Sleep(lengthMillis(wav));
                                player.Stop();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // 没有声卡或声音服务：不算出错
                        Console.Error.WriteLine("SoundPlayer: " + e.Message);
                    }
                }
                callBack?.Invoke(true, "", null);
            };
            if (isAsync)
            {
                Task.Factory.StartNew(play);
            }
            else
            {
                play();
            }
        }

        /// <summary>
        /// The length of a clip that merge wrote: its data bytes over the format's bytes per second.
        /// </summary>
        private static int lengthMillis(byte[] wav)
        {
            int formatLength = BitConverter.ToInt32(wav, 16);
            int bytesPerSecond = BitConverter.ToInt32(wav, 28);
            int dataLength = BitConverter.ToInt32(wav, 24 + formatLength);
            return bytesPerSecond <= 0 ? 0 : (int)(dataLength * 1000L / bytesPerSecond);
        }

        /// <summary>
        /// 把多段 WAV（格式相同）的数据接成一段，格式取第一段的。
        /// </summary>
        private static byte[] merge(List<Stream> streams)
        {
            byte[] format = null;
            MemoryStream data = new MemoryStream();
            foreach (Stream stream in streams)
            {
                if (stream == null)
                {
                    continue;
                }
                if (stream.CanSeek)
                {
                    stream.Position = 0;
                }
                BinaryReader reader = new BinaryReader(stream);
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                {
                    throw new InvalidDataException("not a wav");
                }
                reader.ReadInt32();
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                {
                    throw new InvalidDataException("not a wav");
                }
                while (true)
                {
                    byte[] idBytes = reader.ReadBytes(4);
                    if (idBytes.Length < 4)
                    {
                        break;
                    }
                    string id = Encoding.ASCII.GetString(idBytes);
                    int size = reader.ReadInt32();
                    byte[] chunk = reader.ReadBytes(size);
                    if ((size & 1) == 1 && stream.Position < stream.Length)
                    {
                        reader.ReadByte();
                    }
                    if (id == "fmt " && format == null)
                    {
                        format = chunk;
                    }
                    else if (id == "data")
                    {
                        data.Write(chunk, 0, chunk.Length);
                        break;
                    }
                }
            }
            if (format == null)
            {
                throw new InvalidDataException("no wav format");
            }
            MemoryStream result = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(result);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write((int)(4 + 8 + format.Length + 8 + data.Length));
            writer.Write(Encoding.ASCII.GetBytes("WAVE"));
            writer.Write(Encoding.ASCII.GetBytes("fmt "));
            writer.Write(format.Length);
            writer.Write(format);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write((int)data.Length);
            data.WriteTo(result);
            writer.Flush();
            return result.ToArray();
        }
    }
}
