/*
 * Holds the serializable record types used for recording, plus helpers that save and load them.
 * SaveFile and LoadFile turn an object into BinaryFormatter bytes and back. They look next to the
 * executable first and fall back to the user's roaming AppData folder. On load, RecordBinder
 * refuses any type outside the record types, List<T>, arrays, ArrayList, primitives and strings.
 * Further helpers read and write plain text files line by line. Others read, set or colour the
 * checked RadioButton among a container's direct children by its numeric Tag.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace GenericHid
{
    //------------------------------------------------
    //存储键值码的结构，用于圧录
    //------------------------------------------------
    [Serializable]
    public class KeyRecord
    {
        /// <summary>
        /// The class is marked Serializable so ObjectToBytes can write it, and RecordBinder lets it
        /// back in on load. Renaming a field changes the member names stored in files already
        /// written.
        /// </summary>
        public int vCode;
        public bool extKey;
        public bool downUp;
        public int sleeptime;
        public string vKName;
    }

    //------------------------------------------------
    //存储圧录的vid跟pid结构体
    //------------------------------------------------
    public class intvp
    {
        /// <summary>
        /// This class is not Serializable and not in RecordBinder's accepted list. Both fields
        /// default to 0.
        /// </summary>
        public int vid = 0;
        public int pid = 0;
    }

    //------------------------------------------------
    //存储宏的模式名，用于圧录
    //------------------------------------------------
    [Serializable]
    public class strName
    {
        /// <summary>
        /// The defaults are empty strings, so an unset mode name reads back as "" rather than null.
        /// </summary>
        public string mode1 = "";
        public string mode2 = "";
        public string mode3 = "";
    }



    //------------------------------------------------
    //反序列化只认圧录数据的类型（KeyRecord、strName 及其数组、List、ArrayList，基本类型和字符串），其他类型拒绝
    //------------------------------------------------
    sealed class RecordBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The name is resolved with throwOnError false. An unknown type comes back null and is
            // rejected below with a SerializationException instead of a type-load error.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsRecordType(type))
                throw new SerializationException("不允许的类型：" + typeName);
            return type;
        }

        /// <summary>
        /// Works by recursion. An array is judged by its element type, and a generic type must be
        /// List&lt;T&gt; with an accepted T. So KeyRecord[] and List&lt;strName&gt; pass, while
        /// List&lt;DateTime&gt; or any Dictionary fails.
        /// </summary>
        static bool IsRecordType(Type type)
        {
            if (type.IsArray)
                return IsRecordType(type.GetElementType());
            if (type.IsGenericType)
                return type.GetGenericTypeDefinition() == typeof(List<>) && IsRecordType(type.GetGenericArguments()[0]);
            // IsPrimitive covers int, bool, char, double and similar types, but not decimal or
            // DateTime, so those are refused.
            return type.IsPrimitive || type == typeof(string) || type == typeof(ArrayList) || type == typeof(KeyRecord) || type == typeof(strName);
        }
    }

    static class FileToData
    {
        //------------------------------------------------
        //对象序列化为字节流
        //------------------------------------------------
        public static Byte[] ObjectToBytes(Object data)
        {
            // No binder is used when writing. The object graph written must use only types
            // RecordBinder accepts, or BytesToObject will throw when reading it back.
            BinaryFormatter BF = new BinaryFormatter();												//定义二进制格式流
            MemoryStream MS = new MemoryStream();													//定义内存流
            BF.Serialize(MS, data);																	//序列化对象，写入到内存流中
            return MS.GetBuffer();																	//返回二进制数据
        }

        //------------------------------------------------
        //字节流反序列化为对象
        //------------------------------------------------
        public static object BytesToObject(Byte[] data)
        {
            BinaryFormatter BF = new BinaryFormatter();												//定义二进制格式流
            // The binder must be set before Deserialize so that every type named in the stream
            // passes IsRecordType. A refused type raises SerializationException, which this method
            // does not catch.
            BF.Binder = new RecordBinder();															//只还原圧录数据的类型
            MemoryStream MS = new MemoryStream(data);												//将二进制数据读入内存流
            return BF.Deserialize(MS);																//返回对象
        }

        //------------------------------------------------
        //保存对象到文件
        //------------------------------------------------
        public static void SaveFile(Object data, string Filename)
        {
            // The bare name is kept so the fallback path can be built from it.
            string file = Filename;																	//变量赋值
            Filename = Application.StartupPath + "\\" + Filename;									//路径赋值
            FileStream FS;
            try
            {
                FS = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);	//创建文件流	
            }
            catch (Exception e)
            {
                // If the file cannot be created beside the executable, for example without write
                // access, it is created in roaming AppData instead. A failure there propagates to
                // the caller.
                Filename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + file;					//路径重新赋值
                FS = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            }

            try
            {
                // FileMode.Create has already truncated any existing file. If serialization throws
                // here, the file is left empty.
                byte[] Buffer = ObjectToBytes(data);													//序列化对象
                FS.Write(Buffer, 0, Buffer.Length);														//将对象写到文件流中
                FS.Close();																				//关闭文件流
            }
            catch (Exception e)
            {
                FS.Close();																				//关闭文件流
                throw;																					//保存失败交给调用者
            }
        }

        //------------------------------------------------
        //加载vp文件
        //------------------------------------------------
        public static object LoadFileVP(string Filename)
        {
            // Only the executable's folder is tried, with no AppData fallback, so a file that
            // SaveFile put in AppData is not found here.
            Filename = Application.StartupPath + "\\" + Filename;									//路径赋值

            FileStream FS;
            try
            {
                FS = new FileStream(Filename, FileMode.Open, FileAccess.Read);							//创建文件流
            }
            catch (Exception e)
            {
                // A missing or unopenable file gives null rather than an exception.
                return null;
            }

            byte[] Buffer;
            try
            {
                Buffer = new byte[FS.Length];															//初始化文件大小
                FS.Read(Buffer, 0, Buffer.Length);														//将文件读入到字节数组中
            }
            catch
            {
                FS.Close();							                    								//关闭文件流
                return null;
            }

            FS.Close();							                    										//关闭文件流
            // Deserialization errors are not caught. Corrupt content or a refused type throws
            // instead of returning null.
            return BytesToObject(Buffer);																//将字节转化成对象
        }
        //------------------------------------------------
        //加载文件
        //------------------------------------------------
        public static object LoadFile(string Filename)
        {
            string file = Filename;																	//变量赋值
            Filename = Application.StartupPath + "\\" + Filename;
            FileStream FS;
            try
            {
                // FileShare.None opens the file exclusively, so this fails while another handle
                // has it open and then falls through to the AppData path.
                FS = new FileStream(Filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None);		//创建文件流
            }
            catch (Exception e)
            {
                // This mirrors SaveFile's fallback, so a file saved in AppData is found there. The
                // method returns null only when both locations fail.
                Filename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + file;					//路径重新赋值
                try
                {
                    FS = new FileStream(Filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None);		//创建文件流
                }
                catch
                {
                    return null;
                }
            }

            byte[] Buffer;
            try
            {
                Buffer = new byte[FS.Length];															//初始化文件大小
                FS.Read(Buffer, 0, Buffer.Length);														//将文件读入到字节数组中
            }
            catch
            {
                FS.Close();							                    								//关闭文件流
                return null;
            }

            FS.Close();							                    										//关闭文件流
            return BytesToObject(Buffer);																//将字节转化成对象
        }

        //------------------------------------------------
        //加载文件
        //------------------------------------------------
        public static List<string> LoadTxtFile(string Filename)
        {
            StreamReader fs;
            string line;
            List<string> MyList = new List<string>();
            try
            {
                // The path is used as given, without the startup-folder prefix the other methods
                // add. Text is decoded as GB2312. Any error while opening or reading gives null.
                fs = new StreamReader(Filename, Encoding.GetEncoding("GB2312")); //创建文件流

                // ReadLine returns null at end of file, which ends the loop. An empty file yields
                // an empty list, not null.
                while ((line = fs.ReadLine()) != null)
                {
                    MyList.Add(line.ToString());
                }
            }
            catch
            {
                return null;
            }
            fs.Close();
            return MyList;
        }

        public static void SaveTxtFile(ArrayList Savedata, string Filename)
        {
            string file = Filename;																	//变量赋值
            Filename = Application.StartupPath + "\\" + Filename;
            FileStream FS;
            try
            {
                // The file is created with the same executable-folder-then-AppData fallback as
                // SaveFile.
                FS = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);		//创建文件流	
            }
            catch (Exception e)
            {
                Filename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + file;					//路径重新赋值
                FS = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            }

            StreamWriter sw = new StreamWriter(FS);
            for (int i = 0; i < Savedata.Count; i++)
            {
                // Each element's ToString is written on its own line. A null element throws
                // NullReferenceException.
                sw.WriteLine(Savedata[i].ToString());
            }
            // Closing the writer flushes its buffered text into FS. Without it, the last lines
            // could be lost.
            sw.Close();
            FS.Close();
        }


        //对软件界面上的RadioButton值读取，供切换配置文件使用 tagid为读取的ID
        public static void SetRadioButtonChecked(int btnTag, Control container)
        {
            // Tags outside 0 to 9 fall back to 1. For example, a tag of 12 selects the button
            // tagged 1.
            if ((btnTag < 0) || (btnTag > 9))
            {
                btnTag = 1;
            }
            try
            {
                // Only direct children of the container are searched; RadioButtons inside nested
                // panels are skipped.
                foreach (Control ctrl in container.Controls)
                {
                    if (ctrl is RadioButton)
                    {
                        RadioButton rb = ctrl as RadioButton;
                        // Convert.ToInt32 turns a null Tag into 0. A non-numeric string tag throws
                        // FormatException, which the empty catch swallows, ending the search.
                        if (Convert.ToInt32(rb.Tag) == btnTag)
                        {
                            // With WinForms' default AutoCheck, checking this button unchecks its
                            // siblings in the same container.
                            rb.Checked = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        //对软件界面上的RadioButton值进行保存，供切换配置文件使用 返回tagid
        public static int ShowRadioButtonChecked(Control container)
        {
            // The result stays 1 when no button is checked or when the checked button's Tag cannot
            // be converted. The first checked button found wins.
            int tagid = 1;
            try
            {
                foreach (Control ctrl in container.Controls)
                {
                    if (ctrl is RadioButton)
                    {
                        RadioButton rb = ctrl as RadioButton;
                        if (rb.Checked)
                        {
                            tagid = Convert.ToInt32(rb.Tag);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return tagid;
            }
            return tagid;
        }

        //对软件界面上的RadioButton值进行保存，供切换配置文件使用 选中绿色
        public static void SelectRadioButtonChecked(Control container)
        {
            try
            {
                foreach (Control ctrl in container.Controls)
                {
                    if (ctrl is RadioButton)
                    {
                        RadioButton rb = ctrl as RadioButton;
                        if (rb.Checked)
                        {
                            // Checked buttons turn green and all others white, so call this again
                            // after each change of selection.
                            rb.ForeColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            rb.ForeColor = System.Drawing.Color.White;
                        }

                    }
                }
            }
            catch (Exception e)
            {
            }
        }
    }

}
