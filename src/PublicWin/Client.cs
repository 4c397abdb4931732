/*
 * Wraps a pair of connected named-pipe client streams, one for reading in message mode and one for
 * writing, and turns outgoing text into protocol messages. SendText builds the message with
 * RT_Msg.compile, encodes it in code page 1251, and writes it while holding WriteLock.WrMess, so
 * callers on different threads take turns on the write pipe. ClosePipes ends both streams, and the
 * Client cannot be reused after that because the stream fields are readonly. The two static
 * helpers save and load an object as Base64 text in a file, and both lock the named mutex
 * PublicVar.BinWriteMtx so that a save and a load on the same name never overlap, even across
 * processes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using PublicClassLibrary;
using static PublicWin.MainModule;
using Microsoft.VisualBasic.CompilerServices;

namespace PublicWin
{
    public class Client
    {

        public DateTime LastNetStream;

        private enum PipeStatus
        {
            INACTIVE = 0,
            CONNECTING = 1,
            READING = 2,
            CLOSING = 3,
            TASK_OFF = 4,
            MSG_OFF = 5,
            ERROR = 99
        }
        private enum enmError
        {
            CONNECTION = 1,
            TIMEOUT = 2,
            CONNECTING = 3,
            Reading,
            Closing,
            PipeNull,
            IO,
            Overrun,
            TaskStop,
            MessClose
        }

        /// <summary>
        /// Code page 1251 is a single-byte encoding, so each character maps to one byte;
        /// SaveDictionary2BinaryFile depends on this when it writes strTmp.Length bytes.
        /// </summary>
        public static readonly Encoding enc = Encoding.GetEncoding(1251);

        private readonly NamedPipeClientStream readPipe;
        private readonly NamedPipeClientStream wrtePipe;
        private readonly List<int> lstMsgMvrs = new List<int>();

        /// <summary>
        /// The caller's stream objects are stored, not copied. rPipe must already be connected,
        /// because setting ReadMode on a pipe that is not yet connected throws
        /// InvalidOperationException.
        /// </summary>
        public Client(ref NamedPipeClientStream rPipe, ref NamedPipeClientStream wPipe)
        {
            readPipe = rPipe;
            wrtePipe = wPipe;
            readPipe.ReadMode = PipeTransmissionMode.Message;           
        }

        public bool isPipeReading()
        {
            return readPipe.IsConnected;
        }

        /// <summary>
        /// Like isPipeReading, this checks only the read pipe; SendText checks the write pipe
        /// separately.
        /// </summary>
        public bool isClientRunning()
        {
            if ((readPipe != null) && (readPipe.IsConnected))
                return true;
            else
                return false;
        }
            
        /// <param name="errDesc">string for a description of error</param>
        /// <returns>true if no error</returns>
        public bool SendText(String sMess,int iType, ref string errDesc)
        {
            // RT_Msg.compile turns the text into the wire message; an empty result ends the call
            // with "Send text is empty" and nothing is written.
            string s2Snd = RT_Msg.compile(sMess);
           if (s2Snd != string.Empty)
            {
                if (wrtePipe.IsConnected)
                {
                    // Holding the shared wait handle keeps two senders from interleaving their
                    // bytes on the pipe.
                    WriteLock.WrMess.WaitOne();

                        byte[] buff = enc.GetBytes(s2Snd);
                        // An IOException is logged and returned as the error; the handle is
                        // released in finally, whatever the write throws.
                        try
                        {
                            wrtePipe.Write(buff, 0, buff.Length);
                            // Blocks until the server has read every byte, so a true result means
                            // the message has been consumed, not just buffered.
                            wrtePipe.WaitForPipeDrain();

                        }
                        catch (IOException ex)
                        {
                        PublicVar.oLoggerWorker.Print(string.Format("SendText error: {0}", ex));
                        errDesc = ex.Message;
                        return false;
                        }
                        finally
                        {
                        WriteLock.WrMess.Set();
                        }

                    return true;
                }
                else { errDesc = "Pipe id disconnected"; return false; }
            }
            errDesc = "Send text is empty";
            return false;
        }

        /// <summary>
        /// The write pipe is flushed before it closes so that any buffered bytes still reach the
        /// server.
        /// </summary>
        public void ClosePipes()
        {
            wrtePipe.Flush();
            wrtePipe.Close();
            wrtePipe.Dispose();
            readPipe.Close();
            readPipe.Dispose();
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing. Any failure, including in
        /// EncodeBase64, is only logged, so the caller gets no signal that the save failed.
        /// objSource is passed by ref but is not reassigned here.
        /// </summary>
        public static void SaveDictionary2BinaryFile(string ffn, ref object objSource)
        {
            var myMutex = new Mutex(false, PublicVar.BinWriteMtx);
            try
            {
                myMutex.WaitOne(); // Lock

                using (FileStream strmOut = new FileStream(ffn, FileMode.Create))
                {
                    string strTmp = EncodeBase64(objSource);
                    strmOut.Write(enc.GetBytes(strTmp), 0, strTmp.Length);
                    strmOut.Close();
                }
            }
            catch (Exception e)
            {
                PublicVar.oLoggerWorker.Print("Exception in SaveDictionary2BinaryFile: " + e.ToString());
            }
            finally
            {
                myMutex.ReleaseMutex(); // Unlock
                myMutex.Dispose();
            }
        }

        /// <summary>
        /// objDest stays null when the file is missing or when reading or decoding throws; both
        /// cases are logged only, so callers must test for null.
        /// </summary>
        public static void LoadDictionaryFromBinaryFile(string ffn, out object objDest)
        {
            var myMutex = new Mutex(false, PublicVar.BinWriteMtx);
            objDest = null;

            if (!File.Exists(ffn))
            {
                PublicVar.oLoggerWorker.Print("LoadDictionaryFromBinaryFile: file not exists");
                // The missing-file path returns without ever waiting on the mutex, so it only
                // disposes it.
                myMutex.Dispose();
                return;
            }

            try
            {
                myMutex.WaitOne(); // Lock

                using (FileStream strm = new FileStream(ffn, FileMode.Open, FileAccess.Read))
                {
                    StreamReader str = new StreamReader(strm);
                    // The whole file is read as one Base64 string and handed to DecodeBase64, the
                    // counterpart of the EncodeBase64 used in the save.
                    objDest = DecodeBase64(str.ReadToEnd());
                }
            }
            catch (Exception e)
            {
                PublicVar.oLoggerWorker.Print("Exception in LoadDictionaryFromBinaryFile: " + e.ToString());
            }
            finally
            {
                myMutex.ReleaseMutex(); // Unlock
                myMutex.Dispose();
            }
        }
    }
}
