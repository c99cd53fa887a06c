/*
 * Downloads one HTTP resource into a local file with resume support, where the ref offset counts
 * the bytes already stored locally. The request always fetches the whole resource. Resuming works
 * by appending to the local file and skipping the first offset bytes of the response, either by
 * seeking or by reading and discarding them. If the local file's length disagrees with offset, the
 * file is deleted and the download restarts from zero. Because offset is a ref parameter updated
 * as bytes are written, the caller sees the progress even when an exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using com.obvolor.CALVORIX.CalvorixCommon;
namespace com.obvolor.CALVORIX.EPUpdate.BLL.Downloader
{
    /// <summary>
    /// HTTP传输文件
    /// </summary>
    public class HttpDownloader : IDownloader
    {
        #region 属性

        /// <summary>
        /// Applied to WebRequest.Timeout in milliseconds, so the default 60000 is one minute.
        /// </summary>
        private int _Timeout = 60000;

        /// <summary>
        /// 超时时间，毫秒
        /// </summary>
        public int Timeout
        {
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        /// <summary>
        /// Size of each read from the response, and also the chunk size used when discarding
        /// already-downloaded bytes. The default is 4096 bytes.
        /// </summary>
        private int _BufferSize = 1024 * 4;

        /// <summary>
        /// 读/写流缓存大小，字节
        /// </summary>
        public int BufferSize
        {
            get { return _BufferSize;}
            set { _BufferSize = value; }
        }
        #endregion

        #region 实现IDownloader接口
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="localFileName">下载到本地文件路径，包含文件全名</param>
        /// <param name="offset">上次已下载偏移量,以字节为单位</param>       
        /// <param name="fileSize">文件总大小，以字节为单位</param>
        /// <returns>本次断点下载后该文件已下载偏移量，以字节为单位</returns>
        public int DownloadFile(string url, string localFileName, ref int offset, out long fileSize)
        {
            fileSize = 0;
            //#通过产品路径分割该文件
            string localDir = localFileName.Remove(localFileName.LastIndexOf('\\') + 1, localFileName.Length - localFileName.LastIndexOf('\\') - 1);
            if (!Directory.Exists(localDir))
            {
                Directory.CreateDirectory(localDir);

            }

            try
            {
                WebRequest req = WebRequest.Create(url);
             
                req.Timeout = _Timeout;
                // The response is obtained before the local file is opened, so a failed request
                // leaves the local file as it was.
                using (WebResponse res = req.GetResponse())
                {
                    //#获取文件大小
                    fileSize = res.ContentLength;

                    //#从web上读取
                    using (Stream sr = res.GetResponseStream())
                    {
                        byte[] buffer =new byte[_BufferSize];
                        // Runs at most twice. A pass whose local file length disagrees with offset
                        // deletes the file and continues, and the next pass sees a new empty file
                        // with offset 0, which match.
                        while (true)
                        {
                            // Append mode creates a missing file, so a first download starts with
                            // length 0, matching offset 0.
                            using (FileStream fs = File.Open(localFileName, FileMode.Append, FileAccess.Write))
                            {
                                //如果以追加的方式打开本地文件要获得文件偏移量
                                if (fs.Length != offset)
                                {
                                    // A stored offset that differs from the bytes on disk, e.g.
                                    // offset 8192 with a 5000-byte file, can't be resumed, so both
                                    // are reset and the whole resource is fetched again.
                                    offset = 0;
                                    fs.Close();
                                    File.Delete(localFileName);
                                    continue;
                                }

                                //#从文件偏移量处开始断点下载
                                if (offset > 0)
                                {
                                    if (sr.CanSeek)
                                    {
                                        sr.Seek(offset, SeekOrigin.Begin);                            
                                    }
                                    else
                                    {
                                        // A non-seekable response is advanced by reading offset
                                        // bytes into a scratch array of that size, so memory use
                                        // grows with the resume point.
                                        byte[] tmp = new byte[offset];
                                        int count = 0;
                                        int size =0;
                                        while (count < offset)
                                        {

                                            // Each read asks for at most BufferSize bytes and
                                            // never runs past the end of tmp. With offset 10000
                                            // and BufferSize 4096 the requests are 4096, 4096,
                                            // then 1808, unless Read returns fewer.
                                            size = sr.Read(tmp, count,
                                                (_BufferSize + count) > tmp.Length ? tmp.Length - count : _BufferSize);
                                            if (size == 0)
                                            {
                                                //服务器文件比断点短：删去本地文件，下次从头下载
                                                offset = 0;
                                                fs.Close();
                                                File.Delete(localFileName);
                                                // The caller's offset is already 0 when this
                                                // IOException leaves the method, so the next attempt
                                                // downloads from the start.
                                                throw new IOException("文件短于已下载的偏移量");
                                            }
                                            count += size;
                                        }
                                    }
                                }

                                //#下载
                                int readSize = 0;
                                do
                                {
                                    int start = offset;
                                    // A return of 0 marks the end of the response. It results in a
                                    // zero-length write and ends the loop.
                                    readSize = sr.Read(buffer, 0, buffer.Length);
                                    //累计文件下载偏移量
                                    offset += readSize;
                                    //写入本地文件
                                    fs.Write(buffer, 0, readSize);
                                } while (readSize > 0);


                                fs.Close();
                                break;
                            }
                        }
                        sr.Close();
                    }
                    res.Close();
                }
                // The result equals the final offset, the total bytes now in the local file. It is
                // separate from fileSize, which comes from the response's ContentLength.
                return offset;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        #endregion
    }
}
