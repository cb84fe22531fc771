/*
 * Implements the client side of a framed binary command protocol over TCP, plus HTTP helpers that
 * upload files, download files and start, stop or query a server on the device. SendCommand builds
 * each frame from a Message: header bytes, control field, parameter length, big-endian parameters,
 * a 16-bit checksum and the end bytes. CalculateChecksum and then DoByteStuffing run on the frame
 * before it is sent on the caller's socket under a lock. The reply goes through UndoByteStuffing
 * and then CheckChecksum, and is decoded into the caller's serverResponse. CheckAvailable is the
 * shared wait step: it polls a socket until data arrives or its ReceiveTimeout passes, and every
 * receive path calls it first. The web methods open their own port-80 sockets and return
 * SDKException code values, while SendCommand throws them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Globalization;

namespace VALVOBEX.Nexus.SDK {
    internal abstract partial class SDK
    {
        /// <summary>
        /// Backing field for Culture, set to the invariant culture so formatting and parsing
        /// through it don't depend on the machine's locale.
        /// </summary>
        private static CultureInfo culture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Read-only accessor: there is no setter, so only code inside SDK can change the field
        /// behind it.
        /// </summary>
        public static CultureInfo Culture {
            get { return culture; }
        }

        /// <summary>
        /// Size of the scratch buffers in SendCommand, one for building an outgoing frame before
        /// stuffing and one for a received reply. Parameters that push a frame past this size make
        /// the array writes throw. A single Receive reads at most this many bytes.
        /// </summary>
        private const int BUFFER_MAX_SIZE = 2048;
        private const int ERROR_CODE_OFFSET = 6;
        /// <summary>
        /// Frame delimiters: a frame starts with STX_H STX_L and ends with ETX_H ETX_L. STX_H and
        /// ETX_L are two of the bytes that DoByteStuffing escapes inside the body, so they appear
        /// unescaped only at the ends.
        /// </summary>
        private const byte STX_H = 0xAE, STX_L = 0x00, ETX_H = 0x00, ETX_L = 0xEA;
        /// <summary>
        /// Offsets in an unstuffed frame: start bytes, device type, device id, function and
        /// subfunction, then the control field at 6 and the parameter length at 8. Parameters
        /// therefore begin at HEADER_LENGTH, offset 10. In a reply, offset 6 carries the return
        /// code.
        /// </summary>
        private const int STX_H_INDEX = 0, STX_L_INDEX = 1, DEVICE_TYPE_INDEX = 2,
            DEVICE_ID_INDEX = 3, FUNCTION_INDEX = 4, SUBFUNCTION_INDEX = 5, HEADER_LENGTH = 10;
        /// <summary>
        /// Scheme prefix and protocol version used to build the REST request in WebStartStopStatus.
        /// </summary>
        private const string HTTP_HEADER = "http://", VERSION_TEXT = "1.1";
        private const string HTTP_WEB_REQUEST_HEADER_NAME = "Pragma";
        private const string HTTP_WEB_REQUEST_HEADER_VALUE = "no-cache";
        private const string HTTP_WEB_REQUEST_METHOD_GET = "GET", HTTP_WEB_REQUEST_CONTENT_TYPE = "application/x-www-form-urlencoded";

        /// <summary>
        /// Sums the bytes from offset 2 up to, but not including, the two ETX bytes into a 16-bit
        /// value that wraps on overflow. It writes the sum into the two bytes just before ETX. The
        /// loop also covers those two checksum slots, but SendCommand calls this while they are
        /// still zero, so they add nothing. Packets shorter than 4 bytes are left untouched. The
        /// return value is always 0; the result is the in-place write.
        /// </summary>
        static private short CalculateChecksum(ref byte[] packet) {
            short checksum = 0;
            if (packet.Length >= 4) {
                for (int i = 2; i < packet.Length - 2; i++) {
                    checksum = (short)(checksum + packet[i]);
                }

                // BitConverter gives host byte order; reversing it on a little-endian host puts
                // the high byte first. Example: a sum of 0x0134 is stored as 01 34 just before the
                // ETX bytes.
                byte[] checksumBytes = BitConverter.GetBytes(checksum);
                Array.Reverse(checksumBytes);
                packet[(packet.Length) - 4] = checksumBytes[0];
                packet[(packet.Length) - 3] = checksumBytes[1];
            }
            return 0;
        }

        /// <summary>
        /// Recomputes the same wrapping 16-bit sum from offset 2 up to the checksum slots, leaving
        /// out those slots and ETX, and compares it with the value stored there. It must run on an
        /// unstuffed packet, because escape bytes would change both the sum and the position of the
        /// slots. Packets under 4 bytes give false.
        /// </summary>
        static private bool CheckChecksum(ref byte[] packet) {
            short checksum = 0;
            bool check = false;
            if (packet.Length >= 4) {

                // The stored checksum sits at length-4 and length-3, high byte first, and
                // NetworkToHostOrder turns it back into a host short.
                short rChecksum = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(packet, ((packet.Length) - 4)));

                for (int i = 2; i < packet.Length - 4; i++) {
                    checksum = (short)(checksum + packet[i]);
                }

                if (checksum == rChecksum) {
                    check = true;
                }
            }
            return check;
        }

        /// <summary>
        /// Replaces packet with an escaped copy. The first two and last two bytes, the delimiters,
        /// are copied unchanged. Every byte between them, checksum included, is escaped so that
        /// STX_H and ETX_L never appear mid-frame, and the escape lead bytes FF and EE are
        /// themselves doubled. An empty packet throws SDKException ERR_OTHER.
        /// </summary>
        static private void DoByteStuffing(ref byte[] packet) {
            int length = packet.Length;
            // In the worst case every body byte doubles, so twice the input length always holds
            // the result.
            byte[] transPacket = new byte[2 * length];
            if (packet.Length == 0) {
                throw new SDKException(SDKException.SDKExceptions.ERR_OTHER);
            } else {
                transPacket[0] = packet[0];
                transPacket[1] = packet[1];
                int transPos = 2;
                // Example: AE 00 01 AE 02 EA 00 EA has the body 01 AE 02 EA, which becomes 01 FF
                // FE 02 EE ED, giving AE 00 01 FF FE 02 EE ED 00 EA.
                for (int i = 2; i < length - 2; i++) {
                    if (packet[i] == STX_H) {
                        transPacket[transPos] = 0xFF; transPos++;
                        transPacket[transPos] = 0xFE; transPos++;
                    }
                    else if (packet[i] == 0xFF) {
                        transPacket[transPos] = 0xFF; transPos++;
                        transPacket[transPos] = 0xFF; transPos++;
                    } else if (packet[i] == 0xEE) {
                        transPacket[transPos] = 0xEE; transPos++;
                        transPacket[transPos] = 0xEE; transPos++;
                    } else if (packet[i] == ETX_L) {
                        transPacket[transPos] = 0xEE; transPos++;
                        transPacket[transPos] = 0xED; transPos++;
                    } else {
                        transPacket[transPos] = packet[i];
                        transPos++;
                    }
                }
                // transPos now counts the two start bytes plus the escaped body. The ETX pair is
                // appended unescaped and the array is cut to the length actually used.
                transPacket[transPos] = packet[packet.Length - 2];
                transPacket[transPos + 1] = packet[packet.Length - 1];
                transPos += 2;
                packet = new byte[transPos];
                Array.Copy(transPacket, 0, packet, 0, packet.Length);
            }
        }

        /// <summary>
        /// Reverses DoByteStuffing in place: FF FE becomes AE, FF FF becomes FF, EE EE becomes EE
        /// and EE ED becomes EA, each pair consuming two input bytes. An FF or EE not followed by
        /// one of those partners is copied as a single byte. The first two and last two bytes pass
        /// through unchanged, and an empty packet throws SDKException ERR_OTHER.
        /// </summary>
        static private void UndoByteStuffing(ref byte[] packet) {
            int length = packet.Length;
            // Removing escapes never makes the data longer, so a buffer of the input length is
            // enough.
            byte[] transPacket = new byte[length];
            if (packet.Length == 0) {
                throw new SDKException(SDKException.SDKExceptions.ERR_OTHER);
            } else {
                transPacket[0] = packet[0];
                transPacket[1] = packet[1];
                int transPos = 2;
                for (int i = 2; i < length - 2; i++) {
                    // packet[i + 1] stays in range because the loop stops before the last two
                    // bytes; at the final body byte it looks at ETX_H.
                    if (packet[i] == 0xFF && packet[i + 1] == 0xFE) {
                        transPacket[transPos] = STX_H; transPos++; i++;
                    }
                    else if (packet[i] == 0xFF && packet[i + 1] == 0xFF) {
                        transPacket[transPos] = 0xFF; transPos++; i++;
                    } else if (packet[i] == 0xEE && packet[i + 1] == 0xEE) {
                        transPacket[transPos] = 0xEE; transPos++; i++;
                    } else if (packet[i] == 0xEE && packet[i + 1] == 0xED) {
                        transPacket[transPos] = ETX_L; transPos++; i++;
                    } else {
                        transPacket[transPos] = packet[i];
                        transPos++;
                    }
                }
                transPacket[transPos] = packet[packet.Length - 2];
                transPacket[transPos + 1] = packet[packet.Length - 1];
                transPos += 2;
                packet = new byte[transPos];
                Array.Copy(transPacket, 0, packet, 0, packet.Length);
            }
        }

        /// <summary>
        /// Sends one framed command on an already connected socket and fills serverResponse from
        /// the reply. Failures are thrown as SDKException; the return value is always 0.
        /// serverResponse.Parameters acts as a template: the type of each element the caller puts
        /// there decides how many reply bytes are read for it, and the element is then replaced
        /// with the decoded value. timeout is in milliseconds and becomes both socket timeouts and
        /// the wait limit in CheckAvailable.
        /// </summary>
        internal static short SendCommand(Socket myTCPSocket, Message internalMessage, ref Message serverResponse, int timeout) {

            Type[] paramsType = null;
            byte[] packet = new byte[BUFFER_MAX_SIZE];
            int packetPos = 0;
            short paramsLen = 0;
            bool check = false;

            if (myTCPSocket == null || !myTCPSocket.Connected) {
                throw new SDKException(SDKException.SDKExceptions.ERR_NOT_CONNECTED);
            }
            // Locking the socket object makes concurrent SendCommand calls on one connection take
            // turns, so one request and its reply can't interleave with another's.
            lock (myTCPSocket) {
                try {
                    // Any failure while setting the timeouts, such as on a closed socket, is
                    // reported as ERR_NOT_CONNECTED.
                    myTCPSocket.SendTimeout = timeout;
                    myTCPSocket.ReceiveTimeout = timeout;
                }
                catch {
                    throw new SDKException(SDKException.SDKExceptions.ERR_NOT_CONNECTED);
                }

                if (internalMessage.Parameters != null) {
                    // The element types drive the encoding below; a parameter whose type is not in
                    // the chain is skipped without writing any bytes.
                    paramsType = Type.GetTypeArray(internalMessage.Parameters);
                }

                // add header to packet.
                packet[0] = STX_H;
                packet[1] = STX_L;
                // Each field is cast to a single byte, so only its low eight bits are sent.
                packet[2] = (byte)internalMessage.DeviceType;
                packet[3] = (byte)internalMessage.DeviceId;
                packet[4] = (byte)internalMessage.Function;
                packet[5] = (byte)internalMessage.SubFunction;
                packetPos = 6;

                // add pkgctrl to packet.
                byte[] control = BitConverter.GetBytes(internalMessage.Control);
                // Control is copied in host byte order, unlike the parameters. The parameter
                // length is later written at fixed offset 8, so this layout depends on the control
                // field being two bytes wide, which makes the header HEADER_LENGTH bytes.
                Array.Copy(control, 0, packet, packetPos, control.Length);
                packetPos = packetPos + control.Length;
                // These two bytes are filled at offset 8 once paramsLen is known.
                packetPos = packetPos + 2; // skip params len

                int i;

                // add params to packet
                if (paramsType != null) {
                    // Each parameter is written big-endian right after the one before it, and its
                    // byte count is added to paramsLen. UInt16 is widened to Int32 and UInt32 to
                    // Int64 before the swap, so on the wire they take four and eight bytes.
                    // Example: (UInt16)5 goes out as 00 00 00 05.
                    for (i = 0; i < paramsType.Length; i++) {
                        if (Type.GetTypeCode(paramsType[i]) == TypeCode.Int16) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.UInt16) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int32)(UInt16)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.Int32) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int32)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.UInt32) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int64)(UInt32)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.Int64) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int64)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.UInt64) {
                            byte[] paramBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int64)(UInt64)internalMessage.Parameters[i]));
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.Single) {
                            // Floating-point values are reversed from host order, which gives
                            // big-endian on a little-endian host.
                            byte[] paramBytes = BitConverter.GetBytes((Single)internalMessage.Parameters[i]);
                            Array.Reverse(paramBytes);
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.Double) {
                            byte[] paramBytes = BitConverter.GetBytes((Double)internalMessage.Parameters[i]);
                            Array.Reverse(paramBytes);
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length;
                            paramsLen += (short)paramBytes.Length;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.String) {
                            // ASCIIEncoding turns characters outside ASCII into '?'. The
                            // terminating zero is not written explicitly; that slot is still zero
                            // because the scratch buffer is new.
                            byte[] paramBytes = new ASCIIEncoding().GetBytes((String)internalMessage.Parameters[i]);
                            Array.Copy(paramBytes, 0, packet, packetPos, paramBytes.Length);
                            packetPos += paramBytes.Length + 1;                                   // include null (end the string)
                            paramsLen += (short)(paramBytes.Length + 1); // include null termination
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.Byte) {
                            packet[packetPos] = (byte)internalMessage.Parameters[i];
                            packetPos++;
                            paramsLen += 1;
                        } else if (Type.GetTypeCode(paramsType[i]) == TypeCode.SByte) {
                            // An SByte is sent as its raw byte, so -1 goes out as FF.
                            packet[packetPos] = (byte)(sbyte)internalMessage.Parameters[i];
                            packetPos++;
                            paramsLen += 1;
                        }
                    }
                }

                // add parameter length to packet
                byte[] paramsLenBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(paramsLen));
                Array.Copy(paramsLenBytes, 0, packet, 8, paramsLenBytes.Length);

                // write footer into packet
                int xsumPos = packetPos;
                packet[xsumPos + 2] = ETX_H;
                packet[xsumPos + 3] = ETX_L;
                int packetLen = xsumPos + 2 + 2;
                // Only the used part of the scratch buffer is copied, because CalculateChecksum
                // and DoByteStuffing find the checksum and ETX by counting from the array's end.
                // The checksum must be computed before stuffing, over the unescaped bytes, to
                // match the receive side, which unstuffs before checking.
                byte[] sendPacket = new byte[packetLen];
                Array.Copy(packet, 0, sendPacket, 0, packetLen);

                // calculate the checksum and write it into the packet
                CalculateChecksum(ref sendPacket);
                
                // do byte stuffing
                DoByteStuffing(ref sendPacket);

                // send the packet to the server and wait for response
                lock (myTCPSocket) {
                    // The nested lock on the same object is re-entered by the thread that already
                    // holds it. A send failure is reported as ERR_CONNECTION_FAILED.
                    try {
                        myTCPSocket.Send(sendPacket);
                    } catch (SocketException) {
                        throw new SDKException(SDKException.SDKExceptions.ERR_CONNECTION_FAILED);
                    }

                    // One Receive call is expected to deliver the whole reply frame; bytes beyond
                    // BUFFER_MAX_SIZE stay queued on the socket.
                    byte[] response = new byte[BUFFER_MAX_SIZE];
                    // Waits up to ReceiveTimeout, just set to timeout, for the first byte; if none
                    // arrives, ERR_TIMEOUT is thrown before any blocking Receive.
                    if (CheckAvailable(myTCPSocket) == false) {
                        throw new SDKException(SDKException.SDKExceptions.ERR_TIMEOUT);
                    }
                    // Every path that leaves check false throws, so this loop body runs exactly
                    // once.
                    do {
                        int length;
                        try {
                            length = myTCPSocket.Receive(response);
                        }
                        catch (SocketException) {
                            throw new SDKException(SDKException.SDKExceptions.ERR_CONNECTION_LOST);
                        }
                        // Reply parameters start right after the 10-byte header.
                        int bytePos = HEADER_LENGTH;

                        byte[] transPacket = new byte[length];
                        Array.Copy(response, 0, transPacket, 0, length);
                        // A reply shorter than the header, or one whose function and subfunction
                        // bytes differ from the request's, is reported as ERR_CONNECTION_LOST.
                        // These two bytes are compared before unstuffing.
                        if (transPacket.Length < HEADER_LENGTH) {
                            throw new SDKException(SDKException.SDKExceptions.ERR_CONNECTION_LOST);
                        } else if (transPacket[4] != internalMessage.Function || transPacket[5] != internalMessage.SubFunction) {
                            throw new SDKException(SDKException.SDKExceptions.ERR_CONNECTION_LOST);
                        } else {
                            // undo byte stuffing
                            UndoByteStuffing(ref transPacket);

                            // The checksum is verified on the unstuffed bytes, the same order the
                            // send side used.
                            check = CheckChecksum(ref transPacket);

                            if (check == false) {
                                throw new SDKException(SDKException.SDKExceptions.ERR_CHECKSUM);
                            }
                        }                       
                        // Parameters are decoded only when the caller supplied a template and the
                        // byte at offset 6 of the raw received buffer is zero. A nonzero value
                        // there is a return code, and the template is left as it was.
                        Type[] outputType = (serverResponse.Parameters != null && response[6] == 0 && check) ? Type.GetTypeArray(serverResponse.Parameters) : null;

                        if (outputType != null) {
                            try {
                                // The current type of each element selects the width to read,
                                // taking bytes in order from offset 10. UInt16 and UInt32 read two
                                // and four bytes here, not the widened sizes used when sending.
                                // Any exception while decoding, including reading past the end,
                                // becomes ERR_OTHER.
                                for (i = 0; i < outputType.Length; i++) {
                                    if (Type.GetTypeCode(outputType[i]) == TypeCode.Int16) {
                                        byte[] temp = new byte[2];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(temp, 0));
                                        bytePos += 2;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.UInt16) {
                                        byte[] temp = new byte[2];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = (UInt16)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(temp, 0));
                                        bytePos += 2;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.Int32) {
                                        byte[] temp = new byte[4];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(temp, 0));
                                        bytePos += 4;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.UInt32) {
                                        byte[] temp = new byte[4];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = (UInt32)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(temp, 0));
                                        bytePos += 4;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.Int64) {
                                        byte[] temp = new byte[8];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = IPAddress.NetworkToHostOrder(BitConverter.ToInt64(temp, 0));
                                        bytePos += 8;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.UInt64) {
                                        byte[] temp = new byte[8];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        serverResponse.Parameters[i] = (UInt64)IPAddress.NetworkToHostOrder(BitConverter.ToInt64(temp, 0));
                                        bytePos += 8;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.Single) {
                                        // Reversed back from big-endian before conversion, as on
                                        // the send side.
                                        byte[] temp = new byte[4];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        Array.Reverse(temp);
                                        serverResponse.Parameters[i] = BitConverter.ToSingle(temp, 0);
                                        bytePos += 4;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.Double) {
                                        byte[] temp = new byte[8];
                                        Array.Copy(transPacket, bytePos, temp, 0, temp.Length);
                                        Array.Reverse(temp);
                                        serverResponse.Parameters[i] = BitConverter.ToDouble(temp, 0);
                                        bytePos += 8;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.String) {
                                        // Copies bytes until a zero byte, the start of the
                                        // checksum at length-4, or the end of temp, whichever
                                        // comes first. It then skips one byte, taken to be the
                                        // terminator.
                                        byte[] temp = new byte[BUFFER_MAX_SIZE];
                                        int tempPos = 0;
                                        while (bytePos < transPacket.Length - 4 && tempPos < temp.Length && transPacket[bytePos] != 0) {
                                            temp[tempPos] = transPacket[bytePos];
                                            tempPos++;
                                            bytePos++;
                                        }
                                        bytePos++;
                                        serverResponse.Parameters[i] = System.Text.Encoding.ASCII.GetString(temp, 0, tempPos);
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.Byte) {
                                        serverResponse.Parameters[i] = transPacket[bytePos];
                                        bytePos++;
                                    } else if (Type.GetTypeCode(outputType[i]) == TypeCode.SByte) {
                                        // An SByte template is also filled with the raw byte, so
                                        // after decoding that element holds a Byte.
                                        serverResponse.Parameters[i] = transPacket[bytePos];
                                        bytePos++;
                                    } else if (serverResponse.Parameters[i] is byte[]) {
                                        byte[] temp;
                                        temp = new byte[transPacket.Length - 4 - bytePos];
                                        Array.Copy(transPacket, bytePos, temp, 0, transPacket.Length - 4 - bytePos);
                                        serverResponse.Parameters[i] = temp;
                                        bytePos += (transPacket.Length - 4 - bytePos);
                                    } else if (serverResponse.Parameters[i] is int[]) {
                                        int[] temp;
                                        temp = new int[(transPacket.Length - 4 - bytePos) / 4];
                                        byte[] tempBytes;
                                        tempBytes = new byte[4];
                                        int k = 0;
                                        for (int j = bytePos; j < transPacket.Length - 4; j = j + 4) {
                                            Array.Copy(transPacket, j, tempBytes, 0, tempBytes.Length);
                                            temp[k] = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(transPacket, j));
                                            k++;
                                        }
                                        serverResponse.Parameters[i] = temp;
                                        bytePos += (transPacket.Length - 4 - bytePos);
                                    }
                                }
                            } catch (Exception) {
                                throw new SDKException(SDKException.SDKExceptions.ERR_OTHER);
                            }
                        }
                        // The return code is copied from offset 6 of the unstuffed reply whether
                        // or not parameters were decoded.
                        if (transPacket.Length > 7) {
                            serverResponse.ReturnCode = transPacket[6];
                        }
                    }
                    while (!check);
                }
            }
            // Reached only on success; every failure above throws.
            return (0);
        }

        /// <summary>
        /// Polls socket.Available, sleeping 1 ms between checks, until data arrives or
        /// ReceiveTimeout milliseconds of wall-clock time have passed. It reads nothing, so callers
        /// follow it with Receive. It returns false for a null socket, and also when ReceiveTimeout
        /// is 0, since the loop condition then fails at once. Example: with ReceiveTimeout 500 and
        /// the first byte arriving after 120 ms, it returns true after about 120 ms.
        /// </summary>
        static private bool CheckAvailable(Socket socket) {

            DateTime myStartingDateTime = DateTime.Now;
            DateTime now = DateTime.Now;
            bool isAvailable = false;

            //check the available in a timeout loop
            if (null != socket) {
                while (((now - myStartingDateTime).TotalMilliseconds < socket.ReceiveTimeout) && isAvailable == false) {
                    Thread.Sleep(1);
                    if (socket.Available > 0) {
                        isAvailable = true;
                    }
                    now = DateTime.Now;
                }
            }
            return isAvailable;
        }

        /// <summary>
        /// Uploads a local file to the device's web interface on port 80 by writing a
        /// multipart/form-data POST by hand. type picks the target script and form fields: 0 for
        /// server, 1 for web, 2 for ini, 3 for license, and 100 plus an index for a profile whose
        /// name goes in a separate name field. Results are returned as SDKException code values,
        /// not thrown. 0 means the upload was sent and the reply showed neither the rejection text
        /// nor a closed connection.
        /// </summary>
        internal static short WebUploadFile(string ipaddress, Int16 type, string name, string filename) {

            string webHeader = string.Empty;
            string postHeader = string.Empty;
            string postContent = string.Empty;
            string headerBetweenUploads = string.Empty;
            string footer = string.Empty;
            string fileType = string.Empty;

            short retVal = 0;
            string formDataBoundary = string.Empty;

            // The tick count is the boundary text for this call and appears in every delimiter
            // line and in the Content-Type header.
            formDataBoundary = DateTime.Now.Ticks.ToString();

            int uploadResult = 0,
                connectionEstablishTimeout = 2000;

            // Here retVal holds the profile index, not the return value. Example: type 103 gives
            // retVal 3, type 100 and the form value "profile3".
            if (type >= 100) {
                retVal = (Int16)(type - 100);
                type = 100;
            }

            switch (type) {
                case 0: {
                        // server
                        fileType = "server";
                        // Server and web uploads get a 5000 ms socket timeout; the other types
                        // keep 2000 ms.
                        connectionEstablishTimeout = 5000;
                        webHeader = "application/octet-stream";
                        postHeader = "POST /nexus/general_status.php HTTP/1.1\n";
                        break;
                    }
                case 1: {
                        // web
                        fileType = "web";
                        connectionEstablishTimeout = 5000;
                        webHeader = "application/x-zip-compressed";
                        postHeader = "POST /nexus/general_status.php HTTP/1.1\n";
                        break;
                    }
                case 2: {
                        // ini
                        fileType = "ini";
                        webHeader = "application/octet-stream";
                        postHeader = "POST /nexus/general_ini.php HTTP/1.1\n";
                        break;
                    }
                case 3: {
                        // license
                        fileType = "license";
                        webHeader = "text/plain";
                        postHeader = "POST /nexus/general_license.php HTTP/1.1\n";
                        break;
                    }
                case 100: {
                        // profile with index
                        fileType = "profile" + retVal.ToString();
                        webHeader = "text/plain";
                        postHeader = "POST /nexus/profiles.php HTTP/1.1\n";
                        break;
                    }
                default: {
                        return (short)SDKException.SDKExceptions.ERR_PARAMETER;
                    }
            }

            // Create POST Content Message
            postContent = "-----------------------------" + formDataBoundary + "\n" +
                "Content-Disposition: form-data; name='vb'" + "\n\n" + "1" + "\n" +
                "-----------------------------" + formDataBoundary + "\n" + "Content-Disposition: form-data; name='aux_accion'" +
                "\n\n" + "Upload" + "\n" +
                "-----------------------------" + formDataBoundary + "\n" + "Content-Disposition: form-data; name='type'" +
                "\n\n" + fileType;

            // Delimiter lines are 29 dashes plus the tick string, which is the two leading dashes
            // multipart requires plus the 27-dash boundary named in the header. Lines end in a
            // bare \n. The name field is added only for profiles.
            if (type == 100)
                postContent += "\n" + "-----------------------------" + formDataBoundary + "\n" + "Content-Disposition: form-data; name='name'" +
                    "\n\n" + name;

            // In the file part, type 1 uses the field name 'web' and every other type uses
            // 'filename'. The file bytes follow this header directly, and footer closes the body
            // with the boundary followed by '--'.
            headerBetweenUploads = postContent +
            "\n" + "-----------------------------" + formDataBoundary + "\n" +
                ((type != 1) ? "Content-Disposition: form-data; name='filename'; filename='" + filename + "'\n" : "Content-Disposition: form-data; name='web'; filename='" + filename + "'\n") +
            "Content-Type: " + webHeader + "\n\n";

            footer = "\n" + "-----------------------------" +
                formDataBoundary + "--\n";

            FileStream fileStream;
            Int64 uploadPacketSize;

            try {
                // The file is opened before connecting, so a missing or unreadable file returns
                // ERR_FILE_IO_ERROR without any network traffic.
                fileStream = File.OpenRead(filename);
                uploadPacketSize = fileStream.Length;
            }
            catch {
                return (short)SDKException.SDKExceptions.ERR_FILE_IO_ERROR;
            }


            // Content-Length counts the part header, the file bytes and the footer, but not
            // postHeader, which holds the request line and headers.
            Int64 webFrameSize = uploadPacketSize + headerBetweenUploads.Length + footer.Length;

            // Create socket and connect
            Socket serverSocket;
            IPEndPoint IpEndPoint;

            try {
                // The local end is bound to any address and a system-chosen port before connecting
                // to port 80 of the given IPv4 address. A parse or connect failure closes the file
                // and returns ERR_WEB_CONNECTION_FAILED.
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ipaddress), 80);
                serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                serverSocket.SendTimeout = connectionEstablishTimeout;
                serverSocket.ReceiveTimeout = connectionEstablishTimeout;
                IpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                serverSocket.Bind(IpEndPoint);
                serverSocket.Connect(endPoint);
            }
            catch {
                fileStream.Close();
                return (short)SDKException.SDKExceptions.ERR_WEB_CONNECTION_FAILED;
            }

            postHeader = postHeader +
            "Accept: */*" + "\n" + "Content-Type: multipart/form-data; boundary=---------------------------" +
                formDataBoundary + "\n" + "Accept-Encoding: gzip, deflate" + "\n" + "Host: 127.0.0.1" + "\n" +
            "Content-Length: " + webFrameSize.ToString() + "\n\n";

            // The request headers, part header, file and footer go out as separate sends on one
            // stream, which the server reads as a single request.
            serverSocket.Send(Encoding.ASCII.GetBytes(postHeader));
            // Send message
            string header = headerBetweenUploads;
            serverSocket.Send(Encoding.ASCII.GetBytes(header));

            // Send packet
            int readResult;
            byte[] hFile = new byte[1000];
            // The file is streamed in 1000-byte chunks, sending only the readResult bytes each
            // read filled.
            while ((readResult = fileStream.Read(hFile, 0, 1000)) > 0) {
                serverSocket.Send(hFile, readResult, SocketFlags.None);
            }

            // Send footer message
            string footer2 = footer;
            serverSocket.Send(Encoding.ASCII.GetBytes(footer2));

            // check if we received something from the server
            //server answer
            if (CheckAvailable(serverSocket) == false) {
                uploadResult = (short)SDKException.SDKExceptions.ERR_WEB_NO_RESPONSE;
            }
            else {
                byte[] buf = new byte[1024];
                int length;
                // The shorter timeouts make the drain loop end 500 ms after the last data arrives.
                serverSocket.SendTimeout = 500;
                serverSocket.ReceiveTimeout = 500;
                while (CheckAvailable(serverSocket)) {
                    length = serverSocket.Receive(buf);
                    if (length > 0) {
                        if (Encoding.ASCII.GetString(buf).Contains("like a valid")) {
                            uploadResult = (short)SDKException.SDKExceptions.ERR_FILE_INVALID;
                            break;
                        }
                    }
                    else {
                        uploadResult = (short)SDKException.SDKExceptions.ERR_WEB_RECEIVE_FAILED;
                        break;
                    }
                }
            }

            serverSocket.Close();

            fileStream.Close();

            return (short)uploadResult;
        }

        /// <summary>
        /// Downloads a file from the device's web interface on port 80 with a hand-written GET and
        /// writes the HTTP body to filename. type 0 to 4 select the server, web, ini, license and
        /// log files. 100 plus an index requests that profile, with name appended to the query as
        /// it is. A small state machine drops the status line and headers so only the body is
        /// saved. Errors are returned as SDKException code values, and a later failure overwrites
        /// an earlier code.
        /// </summary>
        internal static short WebDownloadFile(string ipaddress, Int16 type, string name, string filename) {
            string getCommand = string.Empty;
            string getResponse = string.Empty;
            byte[] getBytes;
            int headerCounter = 0;
            int profileIndex = 0;
            string downloadOptions;
            StreamWriter fileWriter = null;

            int downloadResult = 0,
                connectionEstablishTimeout = 2000;

            // Example: type 102 gives profileIndex 2 and the query profile=profile2&name= followed
            // by name.
            if (type >= 100) {
                profileIndex = type - 100;
                type = 100;
            }

            switch (type) {
                case 0: {
                        // server
                        downloadOptions = "file=server";
                        // Server and web downloads allow 9000 and 12000 ms for connecting and the
                        // first reply; the other types keep 2000 ms.
                        connectionEstablishTimeout = 9000;
                        break;
                    }
                case 1: {
                        // web
                        downloadOptions = "file=web";
                        connectionEstablishTimeout = 12000;
                        break;
                    }
                case 2: {
                        // ini
                        downloadOptions = "file=ini";
                        break;
                    }
                case 3: {
                        // license
                        downloadOptions = "file=license";
                        break;
                    }
                case 4: {
                        // log file
                        downloadOptions = "file=log";
                        break;
                    }
                case 100: {
                        // profile with name
                        downloadOptions = "profile=profile" + profileIndex.ToString() + "&name=" + name;
                        break;
                    }
                default: {
                        return (short)SDKException.SDKExceptions.ERR_PARAMETER;
                    }
            }

            Socket serverSocket;
            IPEndPoint IpEndPoint;

            // Create socket and connect
            try {
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ipaddress), 80);
                serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                serverSocket.SendTimeout = connectionEstablishTimeout;
                serverSocket.ReceiveTimeout = connectionEstablishTimeout;
                IpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                serverSocket.Bind(IpEndPoint);
                serverSocket.Connect(endPoint);
            }
            catch {
                return (short)SDKException.SDKExceptions.ERR_WEB_CONNECTION_FAILED;
            }

            // Send message
            getCommand = "GET /nexus/download.php?" + downloadOptions + " HTTP/1.1\n" +
                "Host: 127.0.0.1\n\n";
            serverSocket.Send(Encoding.ASCII.GetBytes(getCommand));

            //server answer
            if (CheckAvailable(serverSocket) == false) {
                downloadResult = (short)SDKException.SDKExceptions.ERR_WEB_NO_RESPONSE;
            }

            // Create output file
            try {
                // The writer uses the same code page as the decoder below, so each received byte
                // is written back as that same byte. If the file can't be created, the body is
                // still read but discarded.
                fileWriter = new StreamWriter(filename, false, Encoding.GetEncoding(28591));
            }
            catch {
                downloadResult = (short)SDKException.SDKExceptions.ERR_FILE_IO_ERROR;
            }

            // Receive packets
            serverSocket.SendTimeout = 5000;
            serverSocket.ReceiveTimeout = 5000;
            // Reads in 100-byte chunks until no data arrives within 5000 ms.
            getBytes = new byte[100];
            getResponse = string.Empty;
            while (CheckAvailable(serverSocket)) {
                // Only the bytes received are decoded, one character per byte, so leftovers from
                // a previous, longer read are excluded and zero bytes inside the data are kept.
                Array.Clear(getBytes, 0, getBytes.Length);
                int bytesReceived = serverSocket.Receive(getBytes);
                if (bytesReceived > 0) {
                    string output = Encoding.GetEncoding(28591).GetString(getBytes, 0, bytesReceived);

                    // headerCounter has three states. 0 waits for a chunk that starts with the
                    // status line. 1 looks for the blank line that ends the headers. 2 passes
                    // every chunk through as body. A chunk holding both the status line and the
                    // blank line goes from 0 to 2 in one pass, and the part after the blank line
                    // is saved.
                    if (headerCounter == 0 && bytesReceived > 7) {
                        if (output.StartsWith("HTTP/1.1")) {
                            headerCounter = 1;
                        }
                    }

                    if (headerCounter == 1) {
                        // The blank-line marker is searched for only within the current chunk;
                        // body bytes after it in the same chunk are kept.
                        int headerIndex = output.IndexOf("\r\n\r\n");
                        if (headerIndex >= 0) {
                            getResponse = output.Substring(headerIndex + 4);
                            headerCounter = 2;
                        }
                    }
                    else if (headerCounter == 2) {
                        // Once in the body, the whole decoded chunk is written.
                        getResponse = output;
                    }

                    if (headerCounter == 2 && fileWriter != null) {
                        fileWriter.Write(getResponse);
                    }
                }
                else {
                    // A zero-byte receive means the server closed the connection. It ends the loop
                    // with ERR_UNKNOWN, which overwrites any earlier code.
                    downloadResult = (short)SDKException.SDKExceptions.ERR_UNKNOWN;
                    break;
                }
            }

            serverSocket.Close();

            if (fileWriter != null) {
                fileWriter.Close();
            }

            return (short)downloadResult;
        }

        /// <summary>
        /// Starts, stops or queries the server: type 1, 2 and 3 select start, stop and status. Any
        /// other type queries status on the REST path and sends an empty action on the fallback
        /// path. The method first tries a REST endpoint and parses the whole response body as a
        /// 16-bit number into status. If that request or the parse throws, it falls back to a form
        /// POST to /nexus/head.php on port 80. The return value is 0 or an SDKException code.
        /// </summary>
        internal static short WebStartStopStatus(string ipaddress, Int16 type, out short status) {
            status = -1;
            short retVal = 0;
            string postContent = string.Empty;
            Uri webUri = new Uri(HTTP_HEADER + ipaddress + "/api/server/status");
            switch (type) {
                case 1: // Async Start
                    webUri = new Uri(HTTP_HEADER + ipaddress + "/api/server/start/async");
                    break;
                case 2: // Async Stop
                    webUri = new Uri(HTTP_HEADER + ipaddress + "/api/server/stop/async");
                    break;
                case 3: // Async Status
                    webUri = new Uri(HTTP_HEADER + ipaddress + "/api/server/status");
                    break;
            }

            // KeepAlive false closes the connection after this one request, and the 3000 ms
            // Timeout limits the wait for the response.
            HttpWebRequest get = (HttpWebRequest)WebRequest.Create(webUri);
            get.KeepAlive = false;
            get.Headers.Set(HTTP_WEB_REQUEST_HEADER_NAME, HTTP_WEB_REQUEST_HEADER_VALUE);
            get.Timeout = 3000;
            get.Method = HTTP_WEB_REQUEST_METHOD_GET;
            get.ProtocolVersion = new Version(VERSION_TEXT);
            get.ContentType = HTTP_WEB_REQUEST_CONTENT_TYPE;

            try {
                // String response for specific api calls
                HttpWebResponse webResponse = (HttpWebResponse)get.GetResponse();
                Stream receiveStream = webResponse.GetResponseStream();
                StreamReader sReadr = new StreamReader(receiveStream);
                string responseStr = sReadr.ReadToEnd();
                // Convert.ToInt16 throws on text that is not a number in range, which also sends
                // control to the fallback. Example: a body of "1" sets status to 1.
                status = Convert.ToInt16(responseStr);
                sReadr.Close();
                receiveStream.Close();
                webResponse.Close();
            }
            catch (Exception) {

                // Response for Old Profile
                string request = string.Empty;
                string buffer;
                string head;

                int socketTimeout = 2000;

                // Reset in case the REST path set status before a later step threw, so every
                // fallback starts from -1.
                status = -1;

                switch (type) {
                    case 1: // Start
                        request = "Start";
                        break;
                    case 2: // Stop
                        request = "Stop";
                        break;
                    case 3: // Status
                        request = "Status";
                        break;
                }

                // Example: type 2 sends vb=1&head_accion=Stop, which is 21 characters, and that is
                // the Content-Length.
                postContent = "vb=1&head_accion=" + request;
                buffer = postContent;
                int contentLength = buffer.Length;

                Socket serverSocket;
                IPEndPoint IpEndPoint;

                // Create socket and connect
                try {
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ipaddress), 80);
                    serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    serverSocket.SendTimeout = socketTimeout;
                    serverSocket.ReceiveTimeout = socketTimeout;
                    IpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    serverSocket.Bind(IpEndPoint);
                    serverSocket.Connect(endPoint);
                }
                catch {
                    return (short)SDKException.SDKExceptions.ERR_WEB_CONNECTION_FAILED;
                }

                // Content-Length counts only postContent, not the newlines appended after it.
                head = "POST /nexus/head.php HTTP/1.1\n" +
                "Content-Type: application/x-www-form-urlencoded\n" +
                "Host: 127.0.0.1\n" +
                "Content-Length: " + contentLength.ToString() + "\n\n" +
                    postContent +
                "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n";

                serverSocket.Send(Encoding.ASCII.GetBytes(head));
                // Waiting for the reply is allowed 5000 ms, longer than the 2000 ms used for
                // connecting.
                serverSocket.SendTimeout = 5000;
                serverSocket.ReceiveTimeout = 5000;
                // Only a status query reads the reply. For start and stop the request is sent and
                // the socket closed without waiting, so status stays -1 and retVal 0.
                if (type == 3) {
                    if (CheckAvailable(serverSocket) == false) {
                        retVal = (short)SDKException.SDKExceptions.ERR_WEB_NO_RESPONSE;
                    }
                    else {
                        byte[] getBytes;

                        getBytes = new byte[1024];
                        // Each 1024-byte chunk is searched on its own for the two state phrases.
                        // The first one found sets status to 1 or 0 and ends the reading. If
                        // neither appears before data stops arriving for 5000 ms, status stays -1
                        // and retVal 0.
                        while (CheckAvailable(serverSocket)) {
                            Array.Clear(getBytes, 0, getBytes.Length);
                            int bytesReceived = serverSocket.Receive(getBytes);
                            if (bytesReceived <= 0) {
                                break;
                            }
                            string output = Encoding.ASCII.GetString(getBytes);
                            // Clearing the buffer before each read and trimming zero characters
                            // keeps the unused tail of the buffer out of the text.
                            output = output.Trim('\0');
                            if (output.Contains("Server Running")) {
                                status = 1;
                                break;
                            }
                            else if (output.Contains("Server Stopped")) {
                                status = 0;
                                break;
                            }
                        }
                    }
                }
                serverSocket.Close();
            }
            // retVal is 0 except when a fallback status query got no reply; a failed fallback
            // connection has already returned its own code.
            return (short)retVal;
        }
    }
}
