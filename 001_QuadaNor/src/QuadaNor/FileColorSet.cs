/*
 * Holds the font and the text and background colours for a two-way and a three-way comparison
 * view, and keeps them as one binary file in a Rules folder under the application start-up
 * directory. A single static instance starts with built-in values. Load replaces that instance
 * with the object read from the file when the file exists, and Save writes the current instance
 * back. Callers reach the settings through getInstance and the read-write properties, and each
 * setting also has a read-only Default twin with the same starting value. Reading goes through a
 * nested binder that rejects any type name outside a fixed list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuadaNor
{
    /// <summary>
    /// The attribute is required because BinaryFormatter refuses types without it. Every instance
    /// field, the Default copies included, is written by Save and restored by Load. Deserialization
    /// does not run the field initializers, so after a successful Load the file decides every
    /// value.
    /// </summary>
    [Serializable]
    class FileColorSet
    {
        /// <summary>
        /// 序列化封装类
        /// </summary>
        #region 序列化封装类
        private static string filename = Application.StartupPath + @"\Rules\FileColorSet.nfb";

        /// <summary>
        /// The one shared instance starts with the initializer values, and Load swaps in a new
        /// object. A reference obtained from getInstance before Load therefore keeps pointing at
        /// the old settings. Because this is a public field, other code can also replace it
        /// directly.
        /// </summary>
        public static FileColorSet _fileColorSet = new FileColorSet();

        /// <summary>
        /// 加载
        /// </summary>
        public static void Load()
        {
            // When no file exists yet, nothing is read and the built-in values already in
            // _fileColorSet stay in use. A corrupt file, or one naming a type outside the allowed
            // list, makes Deserialize throw instead.
            if (new FileInfo(filename).Exists)
            {
                // FileMode.Open needs an existing file, which the check above ensures. The using
                // block closes the stream even when Deserialize throws. In that case the
                // assignment below never runs, so the previous instance is kept.
                using (Stream fs = new FileStream(filename, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // Each type name in the stream goes through the binder before it is resolved.
                    // A file naming anything outside the allowed list fails at this point instead
                    // of producing an object.
                    bf.Binder = new ColorSetBinder();
                    // The cast throws InvalidCastException if the root object in the stream is
                    // some other allowed type, such as a bare string, instead of a FileColorSet.
                    _fileColorSet = (FileColorSet)bf.Deserialize(fs);
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public static void Save()
        {
            // The old file is deleted first, and FileMode.Create then makes a new one. If the
            // Rules folder does not exist, the FileStream constructor throws
            // DirectoryNotFoundException and nothing is written.
            if (new FileInfo(filename).Exists)
                new FileInfo(filename).Delete();
            using (Stream fs = new FileStream(filename, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The binder is attached only on the reading side in Load. Here the whole current
                // instance is written, including the Default fields and both Font objects.
                bf.Serialize(fs, _fileColorSet);
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        public static FileColorSet getInstance()
        {
            // Returns the shared object itself and not a copy, so property changes made through it
            // are what a later Save writes.
            return _fileColorSet;
        }

        /// <summary>
        /// Gate used only by Load: it lets a type name through unchanged when it is on the list and
        /// aborts deserialization when it is not.
        /// </summary>
        private sealed class ColorSetBinder : SerializationBinder
        {
            /// <summary>
            /// Entries are full type names compared exactly, such as System.Drawing.Color. The
            /// assembly name is not part of the comparison. The list holds this class plus the
            /// drawing and primitive types that its Color and Font fields are expected to bring
            /// into the stream.
            /// </summary>
            private static readonly string[] allowedTypes = new string[]
            {
                typeof(FileColorSet).FullName,
                "System.Drawing.Color",
                "System.Drawing.Font",
                "System.Drawing.FontStyle",
                "System.Drawing.GraphicsUnit",
                "System.Drawing.KnownColor",
                "System.String",
                "System.Single",
                "System.Int16",
                "System.Int32",
                "System.Int64",
                "System.Byte",
                "System.Boolean"
            };

            /// <summary>
            /// Array.IndexOf compares strings with ordinary string equality, which is ordinal. A
            /// name that differs only in case, or that carries generic arguments, is therefore not
            /// found and is rejected with SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (Array.IndexOf(allowedTypes, typeName) < 0)
                    throw new SerializationException("Unexpected type: " + typeName);
                // Returning null for an accepted name tells the formatter to resolve the type from
                // assemblyName in its usual way, without substitution.
                return null;
            }
        }
        #endregion
        /// <summary>
        /// 字体、字体颜色、颜色
        /// </summary>
        #region 两边比较
        #region 设置颜色参数
        private Color fontColor_Nochange2 = Color.Black;
        /// <summary>
        /// Text colours for the two-way view, one per state named in the field. Nochange, None,
        /// Ignore and Selected all start black, so until they are changed only their backgrounds
        /// tell those states apart.
        /// </summary>
        private Color fontColor_Delete2 = Color.Red;
        private Color fontColor_Add2 = Color.Green;
        private Color fontColor_Replace2 = Color.Blue;
        private Color fontColor_None2 = Color.Black;
        private Color fontColor_Ignore2 = Color.Black;
        private Color fontColor_Selected2 = Color.Black;
        private Color fontColor_CharCompare2 = Color.Blue;

        //这里的计数二是用来区分于默认的一套颜色的【默认颜色是不同色，背景色是白色】，此颜色的使用是在修改颜色的时候，发生改变而不是一开始就是如此。
        private Color backgroundColor_Nochange2 = Color.White;
        /// <summary>
        /// Two-way backgrounds: Nochange starts white and each other state gets its own distinct
        /// colour. These are what separate the states whose text colours are equal.
        /// </summary>
        private Color backgroundColor_Delete2 = Color.Pink;
        private Color backgroundColor_Add2 = Color.LightGreen;
        private Color backgroundColor_Replace2 = Color.LightSkyBlue;
        private Color backgroundColor_None2 = Color.LightGray;
        private Color backgroundColor_Ignore2 = Color.LightYellow;
        private Color backgroundColor_Selected2 = Color.YellowGreen;
        private Color backgroundColor_CharCompare2 = Color.OldLace;

        /// <summary>
        /// Size 9 in the default point unit. If the named family is not installed, GDI+ substitutes
        /// a default family and does not fail. After Load, the stored font replaces this one.
        /// </summary>
        private Font fontSet2 = new Font("SimSun", 9);
        #endregion
        #region 设置存储默认参数
        /// <summary>
        /// Second copy of the two-way values with identical starting colours. These fields have
        /// getters only, so nothing in this class changes them. They are still serialized like the
        /// rest, so after Load they hold whatever the file contains.
        /// </summary>
        private Color fontColor_Nochange2Default = Color.Black;
        private Color fontColor_Delete2Default = Color.Red;
        private Color fontColor_Add2Default = Color.Green;
        private Color fontColor_Replace2Default = Color.Blue;
        private Color fontColor_None2Default = Color.Black;
        private Color fontColor_Ignore2Default = Color.Black;
        private Color fontColor_Selected2Default = Color.Black;
        private Color fontColor_CharCompareDefault2 = Color.Blue;

        /// <summary>
        /// Background defaults for the two-way view, value for value the same as the editable
        /// backgrounds above.
        /// </summary>
        private Color backgroundColor_Nochange2Default = Color.White;
        private Color backgroundColor_Delete2Default = Color.Pink;
        private Color backgroundColor_Add2Default = Color.LightGreen;
        private Color backgroundColor_Replace2Default = Color.LightSkyBlue;
        private Color backgroundColor_None2Default = Color.LightGray;
        private Color backgroundColor_Ignore2Default = Color.LightYellow;
        private Color backgroundColor_Selected2Default = Color.YellowGreen;
        private Color backgroundColor_CharCompareDefault2 = Color.OldLace;

        /// <summary>
        /// Built the same way as fontSet2 but a separate Font object, so replacing or disposing one
        /// leaves the other intact.
        /// </summary>
        private Font fontSet2Defult = new Font("SimSun", 9);
        #endregion
        #region 添加set、get方法
        /// <summary>
        /// Each read-write property just reads or stores its field, with no validation and no
        /// change notification. A stored value reaches the file only when Save runs.
        /// </summary>
        public Color FontColor_Nochange2
        {
            get { return fontColor_Nochange2; }
            set { fontColor_Nochange2 = value; }
        }
        public Color FontColor_Delete2
        {
            get { return fontColor_Delete2; }
            set { fontColor_Delete2 = value; }
        }
        public Color FontColor_Add2
        {
            get { return fontColor_Add2; }
            set { fontColor_Add2 = value; }
        }
        public Color FontColor_Replace2
        {
            get { return fontColor_Replace2; }
            set { fontColor_Replace2 = value; }
        }
        public Color FontColor_None2
        {
            get { return fontColor_None2; }
            set { fontColor_None2 = value; }
        }
        public Color FontColor_Ignore2
        {
            get { return fontColor_Ignore2; }
            set { fontColor_Ignore2 = value; }
        }
        public Color FontColor_Selected2
        {
            get { return fontColor_Selected2; }
            set { fontColor_Selected2 = value; }
        }
        public Color FontColor_CharCompare2
        {
            get { return fontColor_CharCompare2; }
            set { fontColor_CharCompare2 = value; }
        }

        /// <summary>
        /// Background counterparts of the text colours, one property per state, with the same plain
        /// get and set.
        /// </summary>
        public Color BackgroundColor_Nochange2
        {
            get { return backgroundColor_Nochange2; }
            set { backgroundColor_Nochange2 = value; }
        }
        public Color BackgroundColor_Delete2
        {
            get { return backgroundColor_Delete2; }
            set { backgroundColor_Delete2 = value; }
        }
        public Color BackgroundColor_Add2
        {
            get { return backgroundColor_Add2; }
            set { backgroundColor_Add2 = value; }
        }
        public Color BackgroundColor_Replace2
        {
            get { return backgroundColor_Replace2; }
            set { backgroundColor_Replace2 = value; }
        }
        public Color BackgroundColor_None2
        {
            get { return backgroundColor_None2; }
            set { backgroundColor_None2 = value; }
        }
        public Color BackgroundColor_Ignore2
        {
            get { return backgroundColor_Ignore2; }
            set { backgroundColor_Ignore2 = value; }
        }
        public Color BackgroundColor_Selected2
        {
            get { return backgroundColor_Selected2; }
            set { backgroundColor_Selected2 = value; }
        }
        public Color BackgroundColor_CharCompare2
        {
            get { return backgroundColor_CharCompare2; }
            set { backgroundColor_CharCompare2 = value; }
        }

        /// <summary>
        /// The setter stores the reference it is given. The previous Font object is not disposed
        /// here, and a null value is stored and saved as null.
        /// </summary>
        public Font FontSet2
        {
            get { return fontSet2; }
            set { fontSet2 = value; }
        }

        //======================保存默认设置=========================
        public Color FontColor_Nochange2Default
        {
            // Read-only accessors for the two-way defaults. With no setters, these values come
            // only from the field initializers or from a Load.
            get { return fontColor_Nochange2Default; }
        }
        public Color FontColor_Delete2Default
        {
            get { return fontColor_Delete2Default; }
        }
        public Color FontColor_Add2Default
        {
            get { return fontColor_Add2Default; }
        }
        public Color FontColor_Replace2Default
        {
            get { return fontColor_Replace2Default; }
        }
        public Color FontColor_None2Default
        {
            get { return fontColor_None2Default; }
        }
        public Color FontColor_Ignore2Default
        {
            get { return fontColor_Ignore2Default; }
        }
        public Color FontColor_Selected2Default
        {
            get { return fontColor_Selected2Default; }
        }
        public Color FontColor_CharCompareDefault2
        {
            get { return fontColor_CharCompareDefault2; }
        }

        public Color BackgroundColor_Nochange2Default
        {
            get { return backgroundColor_Nochange2Default; }
        }
        public Color BackgroundColor_Delete2Default
        {
            get { return backgroundColor_Delete2Default; }
        }
        public Color BackgroundColor_Add2Default
        {
            get { return backgroundColor_Add2Default; }
        }
        public Color BackgroundColor_Replace2Default
        {
            get { return backgroundColor_Replace2Default; }
        }
        public Color BackgroundColor_None2Default
        {
            get { return backgroundColor_None2Default; }
        }
        public Color BackgroundColor_Ignore2Default
        {
            get { return backgroundColor_Ignore2Default; }
        }
        public Color BackgroundColor_Selected2Default
        {
            get { return backgroundColor_Selected2Default; }
        }
        public Color BackgroundColor_CharCompareDefault2
        {
            get { return backgroundColor_CharCompareDefault2; }
        }

        /// <summary>
        /// Returns the default Font object itself and not a copy, so a caller that disposes it
        /// affects every later reader of FontSet2Defult.
        /// </summary>
        public Font FontSet2Defult
        {
            get { return fontSet2Defult; }
        }
        #endregion
        #endregion

        #region 三边比较
        #region 设置颜色参数
        /// <summary>
        /// Three-way text colours: the same eight states as the two-way set plus SameLeftDiffRight3
        /// and SameRightDiffLeft3. They are kept in separate fields, so either view can be
        /// recoloured without touching the other.
        /// </summary>
        private Color fontColor_Nochange3 = Color.Black;
        private Color fontColor_Delete3 = Color.Red;
        private Color fontColor_Add3 = Color.Green;
        private Color fontColor_Replace3 = Color.Blue;
        private Color fontColor_None3 = Color.Black;
        private Color fontColor_Ignore3 = Color.Black;
        private Color fontColor_Selected3 = Color.Black;
        private Color fontColor_CharCompare3 = Color.Blue;
        private Color fontColor_SameLeftDiffRight3 = Color.Black;
        private Color fontColor_SameRightDiffLeft3 = Color.Black;

        //这里的计数二是用来区分于默认的一套颜色的【默认颜色是不同色，背景色是白色】，此颜色的使用是在修改颜色的时候，发生改变而不是一开始就是如此。
        private Color backgroundColor_Nochange3 = Color.White;
        /// <summary>
        /// Three-way backgrounds. The two extra states start orange and plum, which differ from
        /// every other background here, while their text colours stay black.
        /// </summary>
        private Color backgroundColor_Delete3 = Color.Pink;
        private Color backgroundColor_Add3 = Color.LightGreen;
        private Color backgroundColor_Replace3 = Color.LightSkyBlue;
        private Color backgroundColor_None3 = Color.LightGray;
        private Color backgroundColor_Ignore3 = Color.LightYellow;
        private Color backgroundColor_Selected3 = Color.YellowGreen;
        private Color backgroundColor_CharCompare3 = Color.OldLace;
        private Color backgroundColor_SameLeftDiffRight3 = Color.Orange;
        private Color backgroundColor_SameRightDiffLeft3 = Color.Plum;

        /// <summary>
        /// A separate Font object from fontSet2, so setting one view's font never changes the
        /// other's.
        /// </summary>
        private Font fontSet3 = new Font("SimSun", 9);
        #endregion
        #region 设置存储默认参数
        /// <summary>
        /// Read-only copies of the three-way starting values. Like the two-way defaults, they are
        /// serialized and restored together with the editable fields.
        /// </summary>
        private Color fontColor_Nochange3Default = Color.Black;
        private Color fontColor_Delete3Default = Color.Red;
        private Color fontColor_Add3Default = Color.Green;
        private Color fontColor_Replace3Default = Color.Blue;
        private Color fontColor_None3Default = Color.Black;
        private Color fontColor_Ignore3Default = Color.Black;
        private Color fontColor_Selected3Default = Color.Black;
        private Color fontColor_CharCompareDefault3 = Color.Blue;
        private Color fontColor_SameLeftDiffRight3Default = Color.Black;
        private Color fontColor_SameRightDiffLeft3Default = Color.Black;

        private Color backgroundColor_Nochange3Default = Color.White;
        private Color backgroundColor_Delete3Default = Color.Pink;
        private Color backgroundColor_Add3Default = Color.LightGreen;
        private Color backgroundColor_Replace3Default = Color.LightSkyBlue;
        private Color backgroundColor_None3Default = Color.LightGray;
        private Color backgroundColor_Ignore3Default = Color.LightYellow;
        private Color backgroundColor_Selected3Default = Color.YellowGreen;
        private Color backgroundColor_CharCompareDefault3 = Color.OldLace;
        private Color backgroundColor_SameLeftDiffRight3Default = Color.Orange;
        private Color backgroundColor_SameRightDiffLeft3Default = Color.Plum;

        private Font fontSet3Defult = new Font("SimSun", 9);
        #endregion
        #region 添加set、get方法
        /// <summary>
        /// Plain accessors for the three-way set. They match the two-way properties one for one,
        /// apart from the two extra states.
        /// </summary>
        public Color FontColor_Nochange3
        {
            get { return fontColor_Nochange3; }
            set { fontColor_Nochange3 = value; }
        }
        public Color FontColor_Delete3
        {
            get { return fontColor_Delete3; }
            set { fontColor_Delete3 = value; }
        }
        public Color FontColor_Add3
        {
            get { return fontColor_Add3; }
            set { fontColor_Add3 = value; }
        }
        public Color FontColor_Replace3
        {
            get { return fontColor_Replace3; }
            set { fontColor_Replace3 = value; }
        }
        public Color FontColor_None3
        {
            get { return fontColor_None3; }
            set { fontColor_None3 = value; }
        }
        public Color FontColor_Ignore3
        {
            get { return fontColor_Ignore3; }
            set { fontColor_Ignore3 = value; }
        }
        public Color FontColor_Selected3
        {
            get { return fontColor_Selected3; }
            set { fontColor_Selected3 = value; }
        }
        public Color FontColor_CharCompare3
        {
            get { return fontColor_CharCompare3; }
            set { fontColor_CharCompare3 = value; }
        }
        /// <summary>
        /// Text colour for a state that exists only in the three-way set. It starts black like
        /// Nochange, so by default only its orange background distinguishes it.
        /// </summary>
        public Color FontColor_SameLeftDiffRight3
        {
            get { return fontColor_SameLeftDiffRight3; }
            set { fontColor_SameLeftDiffRight3 = value; }
        }
        public Color FontColor_SameRightDiffLeft3
        {
            get { return fontColor_SameRightDiffLeft3; }
            set { fontColor_SameRightDiffLeft3 = value; }
        }

        public Color BackgroundColor_Nochange3
        {
            get { return backgroundColor_Nochange3; }
            set { backgroundColor_Nochange3 = value; }
        }
        public Color BackgroundColor_Delete3
        {
            get { return backgroundColor_Delete3; }
            set { backgroundColor_Delete3 = value; }
        }
        public Color BackgroundColor_Add3
        {
            get { return backgroundColor_Add3; }
            set { backgroundColor_Add3 = value; }
        }
        public Color BackgroundColor_Replace3
        {
            get { return backgroundColor_Replace3; }
            set { backgroundColor_Replace3 = value; }
        }
        public Color BackgroundColor_None3
        {
            get { return backgroundColor_None3; }
            set { backgroundColor_None3 = value; }
        }
        public Color BackgroundColor_Ignore3
        {
            get { return backgroundColor_Ignore3; }
            set { backgroundColor_Ignore3 = value; }
        }
        public Color BackgroundColor_Selected3
        {
            get { return backgroundColor_Selected3; }
            set { backgroundColor_Selected3 = value; }
        }
        public Color BackgroundColor_CharCompare3
        {
            get { return backgroundColor_CharCompare3; }
            set { backgroundColor_CharCompare3 = value; }
        }
        public Color BackgroundColor_SameLeftDiffRight3
        {
            get { return backgroundColor_SameLeftDiffRight3; }
            set { backgroundColor_SameLeftDiffRight3 = value; }
        }
        public Color BackgroundColor_SameRightDiffLeft3
        {
            get { return backgroundColor_SameRightDiffLeft3; }
            set { backgroundColor_SameRightDiffLeft3 = value; }
        }

        /// <summary>
        /// Same reference handling as FontSet2: the setter keeps the given object without disposing
        /// the old one.
        /// </summary>
        public Font FontSet3
        {
            get { return fontSet3; }
            set { fontSet3 = value; }
        }

        //======================保存默认设置=========================
        public Color FontColor_Nochange3Default
        {
            // Getter-only defaults for the three-way view. As with the two-way ones, they change
            // only through Load.
            get { return fontColor_Nochange3Default; }
        }
        public Color FontColor_Delete3Default
        {
            get { return fontColor_Delete3Default; }
        }
        public Color FontColor_Add3Default
        {
            get { return fontColor_Add3Default; }
        }
        public Color FontColor_Replace3Default
        {
            get { return fontColor_Replace3Default; }
        }
        public Color FontColor_None3Default
        {
            get { return fontColor_None3Default; }
        }
        public Color FontColor_Ignore3Default
        {
            get { return fontColor_Ignore3Default; }
        }
        public Color FontColor_Selected3Default
        {
            get { return fontColor_Selected3Default; }
        }
        public Color FontColor_CharCompareDefault3
        {
            get { return fontColor_CharCompareDefault3; }
        }
        /// <summary>
        /// Defaults for the two three-way-only states. Pairing them with the editable fields lets a
        /// caller restore those two states the same way as the others.
        /// </summary>
        public Color FontColor_SameLeftDiffRight3Default
        {
            get { return fontColor_SameLeftDiffRight3Default; }
        }
        public Color FontColor_SameRightDiffLeft3Default
        {
            get { return fontColor_SameRightDiffLeft3Default; }
        }

        public Color BackgroundColor_Nochange3Default
        {
            get { return backgroundColor_Nochange3Default; }
        }
        public Color BackgroundColor_Delete3Default
        {
            get { return backgroundColor_Delete3Default; }
        }
        public Color BackgroundColor_Add3Default
        {
            get { return backgroundColor_Add3Default; }
        }
        public Color BackgroundColor_Replace3Default
        {
            get { return backgroundColor_Replace3Default; }
        }
        public Color BackgroundColor_None3Default
        {
            get { return backgroundColor_None3Default; }
        }
        public Color BackgroundColor_Ignore3Default
        {
            get { return backgroundColor_Ignore3Default; }
        }
        public Color BackgroundColor_Selected3Default
        {
            get { return backgroundColor_Selected3Default; }
        }
        public Color BackgroundColor_CharCompareDefault3
        {
            get { return backgroundColor_CharCompareDefault3; }
        }
        public Color BackgroundColor_SameLeftDiffRight3Default
        {
            get { return backgroundColor_SameLeftDiffRight3Default; }
        }
        public Color BackgroundColor_SameRightDiffLeft3Default
        {
            get { return backgroundColor_SameRightDiffLeft3Default; }
        }

        /// <summary>
        /// The three-way default font, returned directly like every other Default member and never
        /// copied.
        /// </summary>
        public Font FontSet3Defult
        {
            get { return fontSet3Defult; }
        }
        #endregion
        #endregion
    }
}
