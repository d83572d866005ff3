/*
 * Wraps an API result as a success flag, an error message and a list of typed items, and converts
 * it to and from JSON with DataContractJsonSerializer. ToJson writes the instance to a memory
 * stream and decodes the bytes as UTF-8. FromJsonString reverses this. When the text cannot be
 * read, it prints the exception to the console and returns null. A new instance starts as failed,
 * with an empty message and an empty list.
 */
using System.Runtime.Serialization;
using System;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Collections.Generic;
using System.IO;

namespace DataTransfer.myClass
{
    [DataContract]
    public class ApiReturnClass<T>
    {
        //成功与否
        [DataMember]
        public bool status { get; set; }
        //错误信息
        [DataMember]
        public string errmsg { get; set; }
        //封装成文字的数据
        [DataMember]
        public List<T> data { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ApiReturnClass()
        {
            status = false;
            errmsg = "";
            data = new List<T>();
        }
        /// <summary>
        /// 将类转换为JSON类型字符串
        /// </summary>
        /// <returns>返回的JSON字符串</returns>
        public string ToJson()
        {
            // The serializer is built from the runtime type, so a derived class is written with
            // its own contract.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType());
            MemoryStream mStream = new MemoryStream();
            serializer.WriteObject(mStream, this);
            byte[] dataBytes = new byte[mStream.Length];
            // WriteObject leaves the position at the end, so the stream is rewound before its
            // bytes are copied out.
            mStream.Position = 0;
            mStream.Read(dataBytes, 0, (int)mStream.Length);
            return Encoding.UTF8.GetString(dataBytes);
        }
        public static ApiReturnClass<T> FromJsonString(string str)
        {
            byte[] buffer;
            try
            {
                buffer = Encoding.UTF8.GetBytes(str);
                MemoryStream stream = new MemoryStream();
                stream.Write(buffer, 0, buffer.Length);
                // The stream is rewound so that ReadObject starts at the first written byte.
                stream.Seek(0, SeekOrigin.Begin);
                DataContractJsonSerializer deseralizer = new DataContractJsonSerializer(typeof(ApiReturnClass<T>));
                object obj = deseralizer.ReadObject(stream);
                stream.Close();
                buffer = null;
                return (ApiReturnClass<T>)obj;
            }
            catch (Exception ex)
            {
                // Any failure ends here, including a null input rejected by GetBytes, so callers
                // must check for a null result.
                Console.WriteLine(ex.ToString());
                return null;
            }
        }
    }
}
