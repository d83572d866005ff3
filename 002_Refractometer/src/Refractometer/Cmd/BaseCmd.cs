/*
 * Defines what every device command supplies: the frames to send, how to recognise its reply, and
 * how to decode that reply. CheckAndHandle takes a matching reply out of a receive buffer that
 * several commands share. It searches and trims that buffer under the caller's lock.
 */
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Cmd
{
    /// <summary>
    /// 命令基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BaseCmd<T>
    {
        internal virtual int RepeatCount { get; } = 3;

        internal abstract bool Async { get; }
        internal abstract int ReceivePackageCount { get; }
        internal abstract int ReceiveLength { get; }
        internal abstract int SendLength { get; }
        internal abstract int Timeout { get; }

        internal abstract bool Check(List<byte> buf);
        internal abstract T Handle(List<byte> buf);

        internal abstract List<byte[]> Send();

        internal bool CheckAndHandle(object olock, List<byte> buf, out T result)
        {
            result = default(T);

            // A command with ReceiveLength 0 expects no reply, so Handle gets null and success is
            // reported without touching the buffer.
            if (this.ReceiveLength == 0)
            {
                result = Handle(null);
                return true;
            }
            // Exceptions from Check or Handle are swallowed, so a bad frame is reported like no
            // match: false with a default result.
            try
            {
                List<byte> data = FindAndRemove(olock, buf);
                if (data != null && data.Count > 0)
                {
                    result = Handle(data);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }


        private List<byte> FindAndRemove(object olock, List<byte> buf)
        {
            if (buf.Count == 0)
            {
                return null;
            }

            int index = -1;
            List<byte> result = null;

            lock (olock)
            {
                //遍历查找符合该命令的数据内容
                for (int i = 0; i <= buf.Count - this.ReceiveLength; i++)
                {
                    // Each start offset gets a window of exactly ReceiveLength bytes. With 130
                    // bytes and ReceiveLength 60, offsets 0 to 70 are tried, and a buffer shorter
                    // than one frame is not searched at all.
                    var item = buf.Skip(i).Take(this.ReceiveLength).ToList();
                    if (this.Check(item))
                    {
                        result = item.ToList();
                        index = i;
                        break;
                    }
                }

                //删除并获取后面的一段数据，以便于下个命令操作
                if (index != -1)
                {
                    // Only the first matching window is removed, so bytes before it and any later
                    // frames stay in the buffer for other commands.
                    buf.RemoveRange(index, this.ReceiveLength);
                }
            }

            return result;
        }
    }
}
