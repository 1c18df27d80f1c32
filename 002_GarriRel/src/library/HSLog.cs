/*
 * Writes log messages to daily text files on a background thread. Write turns a message or
 * exception into a LogMsg, echoes its text to the console and queues it, and the pool thread
 * started in the constructor drains the queue into a StreamWriter. The queue is shared by callers
 * and the worker under a lock, while the writer is touched only by the worker. Files are cut back
 * to their newest half once they pass the size limit, and Dispose stops queuing and ends the
 * worker loop, which then closes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace GarriRel.library
{
    /// <summary>
    /// One queued log entry; its creation time is captured when the object is built, so the written
    /// line shows both when it was logged and when it reached the file.
    /// </summary>
    public class LogMsg
    {
        public LogType m_LogType = LogType.Other;
        public string m_szCreatTime = DateTime.Now.ToString("HH:mm:ss fff");
        public string m_StackTrace = "";
        public string m_MessageText = "";
    }

    public class HSLog : IDisposable
    {
        /// <summary>
        /// 消息队列
        /// </summary>
        private Queue<LogMsg> m_MsgQueue;
        /// <summary>
        /// 路径
        /// </summary>
        private readonly string m_szPath;

        /// <summary>
        /// Recomputed on every access from the current date: a year folder, a two-digit month
        /// folder and a two-digit day file, so month 3 gives "03". Because the name changes at
        /// midnight, FileWrite finds the new day's file missing and reopens there.
        /// </summary>
        private string LogPath
        {
            get { return m_szPath + string.Format(@"{0}\{1:d2}\{2:d2}.txt", DateTime.Now.Year, 
                DateTime.Now.Month, DateTime.Now.Day); }
        }
        private bool m_bClose;
        /// <summary>
        /// 文件大小
        /// </summary>
        private long m_MaxLen = 104857600;
        /// <summary>
        /// 文件写句柄
        /// </summary>
        private StreamWriter m_Writer;

        /// <summary>
        /// The worker starts as soon as the logger exists, but the file is not opened until the
        /// first message is written.
        /// </summary>
        public HSLog()
        {
            m_szPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\log\";
            if (m_MsgQueue == null)
            {
                m_MsgQueue = new Queue<LogMsg>();
            }

            ThreadPool.QueueUserWorkItem(Work);
        }

        /// <summary>
        /// 线程循环
        /// </summary>
        /// <param name="state"></param>
        private void Work(object state)
        {
            while (!m_bClose)
            {
                // Each 200 ms pass writes every queued message, so a busy producer does not
                // outrun the writer. The count is checked again under the lock, because Dispose
                // may clear the queue in between.
                while (m_MsgQueue.Count > 0 && !m_bClose)
                {
                    LogMsg msg = null;
                    lock (m_MsgQueue)
                    {
                        if (m_MsgQueue.Count > 0)
                        {
                            msg = m_MsgQueue.Dequeue();
                        }
                    }
                    if (msg != null)
                    {
                        FileWrite(msg);
                    }
                }
                Thread.Sleep(200);
            }
            // Reached only after Dispose sets the flag, so the writer is closed on the same thread
            // that used it.
            FileClose();
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="msg"></param>
        private void FileWrite(LogMsg msg)
        {
            try
            {
                if (m_Writer != null)
                {
                    // The size check runs only when a file is already open; the writer is closed
                    // first because the trim reopens the same path for read and write.
                    if (m_Writer.BaseStream.Length > m_MaxLen)
                    {
                        FileClose();
                        //重写将文件清空一半
                        long count = m_MaxLen / 2;
                        try
                        {
                            using (FileStream file = new FileStream(LogPath, FileMode.Open, FileAccess.ReadWrite))
                            {
                                long len = file.Length;
                                // The newest count bytes are read, the file is emptied and those
                                // bytes written back, so a 110 MiB file keeps its last 50 MiB.
                                if (count < len)
                                {
                                    file.Seek(-count, SeekOrigin.End);
                                    byte[] buffer = new byte[count];
                                    file.Read(buffer, 0, buffer.Length);
                                    file.SetLength(0);
                                    file.Write(buffer, 0, buffer.Length);
                                    file.Close();
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            Console.WriteLine("MyLog-->FileWrite()-->1->"+ e.Message);
                        }
                    }
                }

                // After a trim the writer is null, so this reopens in append mode; otherwise a
                // missing file at the current LogPath, such as a new day's, makes it switch files.
                if (m_Writer == null)
                {
                    FileOpen();
                }
                else
                {
                    if (!File.Exists(LogPath))
                    {
                        FileClose();
                        FileOpen();
                    }
                }
                {
                    // Each entry is a dashed separator line followed by a type tag, the text, the
                    // stack trace and the creation and write times joined by "--".
                    string strLog = "-------------------------------------------------------------------------------------------\r\n";
                    if (msg.m_LogType == LogType.Err)
                    {
                        strLog += string.Format("[Err:][{0}] [{1}] [{2}--{3}]", msg.m_MessageText, msg.m_StackTrace, msg.m_szCreatTime, DateTime.Now.ToString("HH:mm:ss fff"));
                    }
                    else if (msg.m_LogType == LogType.Log)
                    {
                        strLog += string.Format("[Log:][{0}] [{1}] [{2}--{3}]", msg.m_MessageText, msg.m_StackTrace, msg.m_szCreatTime, DateTime.Now.ToString("HH:mm:ss fff"));
                    }
                    else
                    {
                        strLog += string.Format("[Other:][{0}] [{1}] [{2}--{3}]", msg.m_MessageText, msg.m_StackTrace, msg.m_szCreatTime, DateTime.Now.ToString("HH:mm:ss fff"));
                    }
                    m_Writer.WriteLine(strLog);
                    m_Writer.Flush();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private void FileOpen()
        {
            //获取路径
            string path = Path.GetDirectoryName(LogPath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Opening in append mode means a restart continues the same day's file.
            m_Writer = new StreamWriter(LogPath, true, Encoding.UTF8);
        }

        /// <summary>
        /// 关闭文件
        /// </summary>
        private void FileClose()
        {
            // The null check makes repeated calls do nothing; clearing the field is what makes
            // FileWrite open a new writer next time.
            if (m_Writer != null)
            {
                m_Writer.Flush();
                m_Writer.Close();
                m_Writer.Dispose();
                m_Writer = null;
            }
        }

        /// <summary>
        /// Null messages are ignored, and any exception from queuing or console output is swallowed
        /// so the call does not throw to the caller.
        /// </summary>
        public void Write(LogMsg msg)
        {
            try
            {
                if (msg != null)
                {
                    AddToQueue(msg);
                    Console.WriteLine(msg.m_MessageText);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null exception throws inside the try and is swallowed, so nothing is logged.
        /// </summary>
        public void Write(Exception ex)
        {
            try
            {
                LogMsg msg = new LogMsg();
                msg.m_MessageText = ex.Message;
                msg.m_StackTrace = ex.StackTrace;
                msg.m_LogType = LogType.Err;
                AddToQueue(msg);
                Console.WriteLine(ex.Message);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加消息
        /// </summary>
        /// <param name="msg"></param>
        private void AddToQueue(LogMsg msg)
        {
            // After Dispose, new messages are dropped.
            if (!m_bClose)
            {
                lock (m_MsgQueue)
                {
                    // Drops the oldest entry before adding, which keeps the queue at most 1001
                    // long: at 1001 one is removed and one added, and at 1000 the add makes 1001.
                    if (m_MsgQueue.Count > 1000)
                    {
                        m_MsgQueue.Dequeue();
                    }
                    m_MsgQueue.Enqueue(msg);
                }
            }
        }

        //实现接口
        public void Dispose()
        {
            // Only the first call has effect; queued messages not yet written are discarded rather
            // than flushed. The writer is closed by the worker thread when its loop ends, so it is
            // never closed while a message is being written.
            if (!m_bClose)
            {
                m_bClose = true;

                lock (m_MsgQueue)
                {
                    m_MsgQueue.Clear();
                }
            }
        }
    }
}
