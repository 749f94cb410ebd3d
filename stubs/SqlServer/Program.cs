// Stand-in for SQL Server (none runs here): listens on 127.0.0.1 at the port given on its command line,
// speaks the part of TDS 7.4 that Mono's System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7,
// SQL batches) and hands each statement to MariaDB through MySqlConnector.
//   usage: SqlServer PORT [MARIADB_HOST]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int iPort = int.Parse(args[0]);
            string sMariaHost = args.Length > 1 ? args[1] : "127.0.0.1";
            TcpListener oListener = new TcpListener(IPAddress.Loopback, iPort);
            oListener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + iPort);
            while (true)
            {
                TcpClient oClient = oListener.AcceptTcpClient();
                new Thread(() => new TdsSession(oClient, sMariaHost).Run()) { IsBackground = true }.Start();
            }
        }
    }

    class TdsSession
    {
        const byte PRELOGIN = 0x12, LOGIN7 = 0x10, SQLBATCH = 0x01, ATTENTION = 0x06, REPLY = 0x04;
        const ushort DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        enum ColKind { Int4, Int8, Float8, NVarChar }

        readonly TcpClient oClient;
        readonly NetworkStream oStream;
        readonly string sMariaHost;
        MySqlConnection oMaria;

        public TdsSession(TcpClient roClient, string rsMariaHost)
        {
            oClient = roClient;
            oStream = roClient.GetStream();
            sMariaHost = rsMariaHost;
        }

        public void Run()
        {
            try
            {
                byte bType;
                byte[] oMessage;
                while ((oMessage = ReadMessage(out bType)) != null)
                {
                    if (bType == PRELOGIN) Send(PreLoginReply());
                    else if (bType == LOGIN7) { if (!Login(oMessage)) break; }
                    else if (bType == SQLBATCH) Send(Batch(oMessage));
                    else if (bType == ATTENTION) Send(Done(DONE_ATTN, 0));
                    else Send(Error(50000, 16, "The SQL Server stand-in does not take TDS messages of type " + bType + ".", Done(DONE_ERROR, 0)));
                }
            }
            catch (Exception) { }
            finally
            {
                // An ATTENTION is only answered with a DONE in this stub, since each batch has
                // already finished before the next message is read.
                if (oMaria != null) oMaria.Dispose();
                oClient.Close();
            }
        }

        byte[] ReadMessage(out byte rbType)
        {
            MemoryStream oBody = new MemoryStream();
            rbType = 0;
            while (true)
            {
                byte[] oHeader = ReadExact(8);
                if (oHeader == null) return null;
                rbType = oHeader[0];
                byte[] oData = ReadExact(((oHeader[2] << 8) | oHeader[3]) - 8);
                if (oData == null) return null;
                oBody.Write(oData, 0, oData.Length);
                if ((oHeader[1] & 0x01) != 0) return oBody.ToArray();
            }
        }

        byte[] ReadExact(int iLength)
        {
            byte[] oBuffer = new byte[iLength];
            int iRead = 0;
            while (iRead < iLength)
            {
                int iCount = oStream.Read(oBuffer, iRead, iLength - iRead);
                if (iCount == 0) return null;
                iRead += iCount;
            }
            return oBuffer;
        }

        // Sends a reply in packets that fit the client's smallest packet size.
        void Send(byte[] oData)
        {
            int iOffset = 0;
            byte bPacketId = 1;
            do
            {
                // The size is fixed at 4096 in this stub. SQL Server splits replies at the packet
                // size agreed at login.
                int iCount = Math.Min(4096 - 8, oData.Length - iOffset);
                bool bLast = iOffset + iCount >= oData.Length;
                int iLength = iCount + 8;
                oStream.Write(new byte[] { REPLY, (byte)(bLast ? 1 : 0), (byte)(iLength >> 8), (byte)iLength, 0, 0, bPacketId++, 0 }, 0, 8);
                oStream.Write(oData, iOffset, iCount);
                iOffset += iCount;
            } while (iOffset < oData.Length);
        }

        // VERSION, ENCRYPTION = not supported, INSTOPT = matched, MARS = off.
        static byte[] PreLoginReply()
        {
            return new byte[] {
                0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
                15, 0, 0x07, 0xD0, 0, 0,  0x02,  0x00,  0x00 };
        }

        bool Login(byte[] oLogin)
        {
            string sUser = LoginText(oLogin, 40);
            string sDatabase = LoginText(oLogin, 68);
            byte[] oPassword = new byte[BitConverter.ToUInt16(oLogin, 46) * 2];
            Array.Copy(oLogin, BitConverter.ToUInt16(oLogin, 44), oPassword, 0, oPassword.Length);
            for (int ii = 0; ii < oPassword.Length; ii++)
            {
                int iByte = oPassword[ii] ^ 0xA5;
                oPassword[ii] = (byte)(((iByte & 0x0F) << 4) | (iByte >> 4));
            }

            try
            {
                MySqlConnectionStringBuilder oBuilder = new MySqlConnectionStringBuilder();
                oBuilder.Server = sMariaHost;
                oBuilder.UserID = sUser;
                oBuilder.Password = Encoding.Unicode.GetString(oPassword);
                oBuilder.Database = sDatabase;
                oBuilder.TreatTinyAsBoolean = false;
                oBuilder.Pooling = false;
                oMaria = new MySqlConnection(oBuilder.ConnectionString);
                oMaria.Open();
                new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',PIPES_AS_CONCAT')", oMaria).ExecuteNonQuery();
            }
            catch (Exception oEx)
            {
                Send(Error(18456, 14, "Login failed for user '" + sUser + "'. " + oEx.Message, Done(DONE_ERROR, 0)));
                return false;
            }

            // The reply holds only LOGINACK and DONE in this stub. SQL Server also sends ENVCHANGE
            // tokens, such as the database and packet size.
            MemoryStream oReply = new MemoryStream();
            BinaryWriter oWriter = new BinaryWriter(oReply);
            string sProgram = "SQL Server stand-in";
            oWriter.Write((byte)0xAD);
            oWriter.Write((ushort)(1 + 4 + 1 + sProgram.Length * 2 + 4));
            oWriter.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
            WriteBText(oWriter, sProgram);
            oWriter.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            oWriter.Write(Done(0, 0));
            Send(oReply.ToArray());
            return true;
        }

        static string LoginText(byte[] oLogin, int iPos)
        {
            return Encoding.Unicode.GetString(oLogin, BitConverter.ToUInt16(oLogin, iPos), BitConverter.ToUInt16(oLogin, iPos + 2) * 2);
        }

        byte[] Batch(byte[] oMessage)
        {
            int iHeaders = BitConverter.ToInt32(oMessage, 0);
            string sSql = Rewrite(Encoding.Unicode.GetString(oMessage, iHeaders, oMessage.Length - iHeaders));
            MemoryStream oReply = new MemoryStream();
            BinaryWriter oWriter = new BinaryWriter(oReply);
            try
            {
                using (MySqlCommand oCmd = new MySqlCommand(sSql, oMaria))
                using (MySqlDataReader oReader = oCmd.ExecuteReader())
                {
                    int iAffected = 0;
                    do
                    {
                        if (oReader.FieldCount > 0)
                        {
                            long lRows = WriteRows(oWriter, oReader);
                            oWriter.Write(Done(DONE_MORE | DONE_COUNT, lRows, 0xC1));
                        }
                        else
                        {
                            oWriter.Write(Done(DONE_MORE | DONE_COUNT, Math.Max(0, oReader.RecordsAffected - iAffected)));
                            iAffected = Math.Max(0, oReader.RecordsAffected);
                        }
                    } while (oReader.NextResult());
                }
                oWriter.Write(Done(0, 0));
            }
            catch (Exception oEx)
            {
                oWriter.Write(Error(50000, 16, oEx.Message, Done(DONE_ERROR, 0)));
            }
            return oReply.ToArray();
        }

        // COLMETADATA and ROW tokens, typed as SQL Server types them for the client.
        static long WriteRows(BinaryWriter oWriter, MySqlDataReader oReader)
        {
            ColKind[] eKinds = new ColKind[oReader.FieldCount];
            oWriter.Write((byte)0x81);
            oWriter.Write((ushort)eKinds.Length);
            for (int ii = 0; ii < eKinds.Length; ii++)
            {
                eKinds[ii] = KindOf(oReader, ii);
                oWriter.Write((uint)0);
                oWriter.Write((ushort)0x0001);
                if (eKinds[ii] == ColKind.Int4) oWriter.Write(new byte[] { 0x26, 4 });
                else if (eKinds[ii] == ColKind.Int8) oWriter.Write(new byte[] { 0x26, 8 });
                else if (eKinds[ii] == ColKind.Float8) oWriter.Write(new byte[] { 0x6D, 8 });
                else oWriter.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                WriteBText(oWriter, oReader.GetName(ii));
            }

            long lRows = 0;
            while (oReader.Read())
            {
                oWriter.Write((byte)0xD1);
                for (int ii = 0; ii < eKinds.Length; ii++)
                {
                    object oValue = oReader.GetValue(ii);
                    bool bNull = oValue == null || oValue is DBNull;
                    if (eKinds[ii] == ColKind.NVarChar)
                    {
                        if (bNull) { oWriter.Write((ushort)0xFFFF); continue; }
                        // Dates and any other type not matched in KindOf reach the client as text
                        // in this stub. SQL Server sends them with their own types.
                        string sValue = oValue is DateTime ? ((DateTime)oValue).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(oValue);
                        // Longer text is cut at 4000 characters here, where SQL Server returns the
                        // whole value.
                        if (sValue.Length > 4000) sValue = sValue.Substring(0, 4000);
                        oWriter.Write((ushort)(sValue.Length * 2));
                        oWriter.Write(Encoding.Unicode.GetBytes(sValue));
                    }
                    else if (bNull) oWriter.Write((byte)0);
                    else if (eKinds[ii] == ColKind.Int4) { oWriter.Write((byte)4); oWriter.Write(Convert.ToInt32(oValue)); }
                    else if (eKinds[ii] == ColKind.Int8) { oWriter.Write((byte)8); oWriter.Write(Convert.ToInt64(oValue)); }
                    else { oWriter.Write((byte)8); oWriter.Write(Convert.ToDouble(oValue)); }
                }
                lRows++;
            }
            return lRows;
        }

        static ColKind KindOf(MySqlDataReader oReader, int iColumn)
        {
            if (oReader.GetDataTypeName(iColumn) == "NULL") return ColKind.Int4;
            Type oType = oReader.GetFieldType(iColumn);
            if (oType == typeof(int) || oType == typeof(short) || oType == typeof(ushort) || oType == typeof(sbyte) || oType == typeof(byte))
                return ColKind.Int4;
            if (oType == typeof(long) || oType == typeof(uint) || oType == typeof(ulong)) return ColKind.Int8;
            // Decimals are sent as floating point in this stub, so exact decimal digits can be
            // lost. SQL Server keeps them as decimal.
            if (oType == typeof(float) || oType == typeof(double) || oType == typeof(decimal)) return ColKind.Float8;
            return ColKind.NVarChar;
        }

        // Only what the project's statements use and MariaDB lacks: ISNULL, and + joining strings.
        public static string Rewrite(string sSql)
        {
            // SQL Server runs T-SQL as written. This stub passes MariaDB the text with only these
            // two changes, so other T-SQL-only syntax fails. A + counts as string joining only
            // when a quote ends just before it or starts just after it. So a + between two column
            // names is left as addition.
            sSql = Regex.Replace(sSql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            StringBuilder oResult = new StringBuilder();
            bool bInString = false;
            for (int ii = 0; ii < sSql.Length; ii++)
            {
                char cChar = sSql[ii];
                if (cChar == '\'') bInString = !bInString;
                if (!bInString && cChar == '+' && (oResult.ToString().TrimEnd().EndsWith("'") || sSql.Substring(ii + 1).TrimStart().StartsWith("'")))
                    oResult.Append("||");
                else
                    oResult.Append(cChar);
            }
            return oResult.ToString();
        }

        // curCmd 0xC1 marks a SELECT, whose count the client does not take as rows changed.
        static byte[] Done(ushort iStatus, long lRows, ushort iCurCmd = 0)
        {
            MemoryStream oToken = new MemoryStream();
            BinaryWriter oWriter = new BinaryWriter(oToken);
            oWriter.Write((byte)0xFD);
            oWriter.Write(iStatus);
            oWriter.Write(iCurCmd);
            oWriter.Write(lRows);
            return oToken.ToArray();
        }

        static byte[] Error(int iNumber, byte bClass, string sMessage, byte[] oDone)
        {
            MemoryStream oToken = new MemoryStream();
            BinaryWriter oWriter = new BinaryWriter(oToken);
            string sServer = "127.0.0.1";
            oWriter.Write((byte)0xAA);
            oWriter.Write((ushort)(4 + 1 + 1 + 2 + sMessage.Length * 2 + 1 + sServer.Length * 2 + 1 + 4));
            oWriter.Write(iNumber);
            oWriter.Write((byte)1);
            oWriter.Write(bClass);
            oWriter.Write((ushort)sMessage.Length);
            oWriter.Write(Encoding.Unicode.GetBytes(sMessage));
            WriteBText(oWriter, sServer);
            WriteBText(oWriter, "");
            oWriter.Write(1);
            oWriter.Write(oDone);
            return oToken.ToArray();
        }

        static void WriteBText(BinaryWriter oWriter, string sText)
        {
            oWriter.Write((byte)sText.Length);
            oWriter.Write(Encoding.Unicode.GetBytes(sText));
        }
    }
}
