/*
 * Holds a few comparison options in one shared instance and persists them to a small binary file
 * under the application's Rules folder. Save writes a header string, then the per-character flag,
 * the similarity, the auto-recognize flag and the encoding's code page, using -1 when there is no
 * encoding. Load reads the same fields in the same order and swaps in a new instance only when
 * every read succeeds. A missing file, a wrong header, truncated data or a rejected code page
 * leaves the current instance unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace QuadaNor
{
    [Serializable]
    class SomeElseSet
    {
        /// <summary>
        /// Starts with default values: both flags false, similarity 0 and UTF-8 encoding. Load may
        /// replace this reference, so a caller that kept an earlier getInstance result will not see
        /// the loaded values.
        /// </summary>
        public static SomeElseSet _someElseSet = new SomeElseSet();
        public static string filename = Application.StartupPath + @"\Rules\SomeElseSet.nfb";
        private const string fileHeader = "SomeElseSet";
        private bool perCharCompare;
        private int semblance;
        private bool isAutoRecognize;
        private Encoding selectedEncoding = Encoding.UTF8;
        //编码方式
        public bool PerCharCompare
        {
            get
            {
                return perCharCompare;
            }
            set
            {
                perCharCompare = value;
            }
        }
        //相似度
        public int Semblance
        {
            get
            {
                return semblance;
            }
            set
            {
                semblance = value;
            }
        }
        //是否自动判定
        public bool IsAutoRecognize
        {
            get
            {
                return isAutoRecognize;
            }
            set
            {
                isAutoRecognize = value;
            }
        }
        //打开文件方式
        public Encoding SelectedEncoding
        {
            get
            {
                return selectedEncoding;
            }
            set
            {
                selectedEncoding = value;
            }
        }
        //加载
        public static void Load()
        {
            if (new FileInfo(filename).Exists == true)
            {
                using (Stream stream = new FileStream(filename, FileMode.Open))
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    try
                    {
                        if (reader.ReadString() != fileHeader)
                            return;
                        SomeElseSet someElseSet = new SomeElseSet();
                        someElseSet.PerCharCompare = reader.ReadBoolean();
                        someElseSet.Semblance = reader.ReadInt32();
                        someElseSet.IsAutoRecognize = reader.ReadBoolean();
                        int codePage = reader.ReadInt32();
                        // A stored -1 restores a null encoding. A code page the platform rejects
                        // throws an exception, which is caught below.
                        someElseSet.SelectedEncoding = codePage >= 0 ? Encoding.GetEncoding(codePage) : null;
                        _someElseSet = someElseSet;
                    }
                    catch (EndOfStreamException)
                    {
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (NotSupportedException)
                    {
                    }
                }
            }
        }
        //存储
        public static void Save()
        {
            if(new FileInfo(filename).Exists==true)
                new FileInfo(filename).Delete();
            // The Rules folder must already exist; otherwise, opening the stream throws.
            using (Stream stream = new FileStream(filename, FileMode.Create))
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(fileHeader);
                writer.Write(_someElseSet.PerCharCompare);
                writer.Write(_someElseSet.Semblance);
                writer.Write(_someElseSet.IsAutoRecognize);
                // The code page is written last and read last. The field order here must match
                // Load exactly, because the binary format carries no field names.
                writer.Write(_someElseSet.SelectedEncoding != null ? _someElseSet.SelectedEncoding.CodePage : -1);
            }
        }
        //取得SomeElseSet
        public static SomeElseSet getInstance()
        {
            return _someElseSet;
        }
        
    }
}
