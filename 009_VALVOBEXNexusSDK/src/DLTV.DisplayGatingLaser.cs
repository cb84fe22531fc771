/*
 * Sends display, camera, gating, laser and stabilization commands to one device over the server's
 * TCP socket, with exactly one request and reply per method. Every method fills a new Message with
 * a Function group code (9 to 14), a SubFunction code, DeviceType 4 and this object's Id, appends
 * its arguments in order, and passes a second Message to SDK.SendCommand to receive the reply. Set
 * and command methods look only at the reply's ReturnCode. Get methods pre-load the reply with one
 * entry per result, then copy its Parameters back into their ref arguments by position. A nonzero
 * ReturnCode becomes an SDKException.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public partial class DLTV : Camera
    {
        /// Set High light and Correction color level <param name="level">
        /// One of the following: 
        /// 9: Low (HL:Red, Correction Yellow)
        /// 10: Medium (HL: Red, Correction: Yellow)
        /// 11: High (HL: Red, Correction: Yellow)
        /// </param> <param name="mask">
        /// One of the following:
        /// 6: Shows Highlight(High)
        /// 7: Shows Highlight(Medium)
        /// 8: Shows Highlight(Low)
        /// 9: Shows only Highlight
        /// 10: Shows Correction(High)
        /// 11: Shows Correction(Medium)
        /// 12: Shows Correction(Low)
        /// 13: Shows only Correction
        /// </param>
        public void HighLightCorrectionLevelSet(short level, short mask) {
            // SubFunctions 45 and 46 of Function 9 form this set/get pair. Level is appended
            // before mask, so a call with (10, 13) sends parameters [10, 13], the same order in
            // which HighLightCorrectionLevelGet reads Parameters[0] and Parameters[1].
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 45;
            message.DeviceType = 4;
            message.DeviceId = Id;
            // Neither value is checked against the listed codes; any short is appended and sent as
            // given.
            message.AddParameter(level);
            message.AddParameter(mask);
            // The reply wait is the server's Timeout plus 400. Only the thermal blend pair further
            // down adds 600 instead.
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                // The nonzero ReturnCode is offset by SDKException.S_BASE before the short cast,
                // so a reply code of 3 raises an SDKException carrying S_BASE + 3. A zero code
                // returns normally with nothing else inspected.
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get High light and Correction color level
        public void HighLightCorrectionLevelGet(ref short level, ref short mask) {
            // The request carries no parameters: Function 9 with SubFunction 46 and the device
            // fields are enough to ask for both values.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 46;
            message.DeviceType = 4;
            message.DeviceId = Id;
            // The reply Message is seeded with two entries, level then mask, taken from the
            // caller's current values, so it already holds as many parameters as are read back
            // below.
            retval.AddParameter(level);
            retval.AddParameter(mask);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // The ref arguments are written before ReturnCode is checked. On a failing reply, the
            // caller's variables have already been replaced by what the reply holds when the
            // exception is thrown.
            level = (short)retval.Parameters[0];
            mask = (short)retval.Parameters[1];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set image orientation <param name="imageorientation">
        /// One of the following:
        /// 0: 180 degree rotate
        /// >0: 180 degree rotate
        /// </param>
        public void ImageOrientationSet(short imageorientation) {
            // SubFunction 47 carries a single short orientation value, passed through without a
            // range check.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 47;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(imageorientation);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get image orientation
        public void ImageOrientationGet(ref short imageorientation) {
            // This is the read-back for ImageOrientationSet. Its SubFunction, 48, is one higher
            // than the setter's, like every set/get pair in this class.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 48;
            message.DeviceType = 4;
            message.DeviceId = Id;
            // One seed entry is enough because only Parameters[0] is read. It is cast to short to
            // fill the caller's variable.
            retval.AddParameter(imageorientation);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            imageorientation = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set WDR mode which specifies percentage 
        public void WideDynamicRangeValueSet(float wdrvalue) {
            // The WDR value travels as a float on SubFunction 49. WideDynamicRangeValueGet casts
            // its reply back to float, so both methods of the pair use the same type.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 49;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(wdrvalue);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get WDR mode
        public void WideDynamicRangeValueGet(ref float wdrvalue) {
            // The request has no parameters. The single float result comes back at position 0 of
            // the reply.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 50;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(wdrvalue);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // Parameters[0] is cast to float. The caller's wdrvalue changes even if the ReturnCode
            // check below then throws.
            wdrvalue = (float)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set the WDR Percentage <param name="percentage">
        /// Possible values 0-100
        /// </param>
        public void WDRPercentageSet(float percentage) {
            // The percentage is sent as a raw float with no clamping. A value such as 150 reaches
            // the device unchanged, and any refusal shows up here only as a nonzero ReturnCode.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 51;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(percentage);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the WDR Percentage <param name="percentage">
        /// Possible values 0-100
        /// </param>
        public void WDRPercentageGet(ref float percentage) {
            // SubFunction 52 is the read-back partner of SubFunction 51 in WDRPercentageSet.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 9;
            message.SubFunction = 52;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(percentage);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // The reply's first parameter becomes the caller's percentage, cast to float as in the
            // setter.
            percentage = (float)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set OnScreen display on/off <param name="title">
        /// 0: OFF
        /// 1: ON
        /// </param>
        public void TitleOnOffSet(short title) {
            // Function 10 holds the on-screen title, picture-in-picture, crosshair and blend
            // commands, starting here at SubFunction 1. Values other than 0 and 1 are not filtered
            // out.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 1;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(title);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get OnScreen display on/off
        public void TitleOnOffGet(ref short title) {
            // SubFunction 2 returns the title state as a single short.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 2;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(title);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // The title state is copied out of Parameters[0] before ReturnCode is examined.
            title = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set OnScreen display settings <param name="verticalposition">
        /// 0: Display at top
        /// 1: Display at bottom
        /// 2: Display at center
        /// </param> <param name="horizontalposition">
        /// 0:Left
        /// 1: Center
        /// 2: Right
        /// </param> <param name="color">
        /// 0: Black
        /// 1: White
        /// </param> <param name="blink">
        /// 0: Normal
        /// 1: Blink
        /// </param>
        public void TitleSettingsSet(short verticalposition, short horizontalposition, short color, short blink) {
            // Four shorts go out in a fixed order: vertical, horizontal, color, blink. A call with
            // (1, 2, 1, 0) puts [1, 2, 1, 0] on SubFunction 3. SubFunction 4 that follows is
            // TitleClear, not a read-back of these settings.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 3;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(verticalposition);
            message.AddParameter(horizontalposition);
            message.AddParameter(color);
            // Blink is added last. Reordering these AddParameter calls changes which value sits at
            // each position in the request.
            message.AddParameter(blink);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Clears Nexus OSD
        public void TitleClear() {
            // No parameters are added. The clear request is told apart only by Function 10,
            // SubFunction 4 and the device fields.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 4;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set title characters <param name="index">
        /// One of the following:
        /// 0: To change Marketing Name
        /// 1: To change Model Name
        /// 2: Used for writing Custom Text
        /// </param> <param name="characters">
        /// Input String
        /// </param>
        public void TitleCharactersSet(short index, string characters) {
            // The index short comes first and the text second, using AddParameter's string form.
            // The text is sent as given, with no length or character check in this method.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 5;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(index);
            // This is the only string parameter in this group of commands. The other methods send
            // only short, int or float values.
            message.AddParameter(characters);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set the PIP mode <param name="mode">
        /// Possible values:
        /// 0: PIP Mode : OFF
        /// 1: PIP Mode : 50%
        /// 2: PIP Mode : 150%
        /// </param>
        public void PictureInPictureSet(short mode) {
            // SubFunction 6 takes the mode short as given. PictureInPictureGet on SubFunction 7
            // returns the stored mode in the same short form.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 6;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the PIP mode
        public void PictureInPictureGet(ref short mode) {
            // The reply is seeded with the caller's current mode, which position 0 of the reply
            // then overwrites.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 7;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set the PIP position
        public void PictureInPicturePositionSet(short position) {
            // No range is documented or checked for the position short. It is appended and sent
            // unchanged on SubFunction 8.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 8;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(position);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the PIP position
        public void PictureInPicturePositionGet(ref short position) {
            // SubFunction 9 reads the position back. Parameters[0] is cast to short below.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 9;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(position);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            position = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Hide or Show Boresight
        public void CrosshairSet(short crosshair) {
            // SubFunction 10 sends an explicit crosshair value. CrosshairToggle on SubFunction 12
            // sends no value at all.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 10;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(crosshair);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Gets the stared value of boresight
        public void CrosshairGet(ref short crosshair) {
            // The crosshair value comes back at position 0 of the reply. The caller's variable is
            // updated before the ReturnCode check.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 11;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(crosshair);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            crosshair = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// <summary>
        /// Sends Function 10, SubFunction 12 with no parameters. Because it carries no target
        /// value, CrosshairGet is the way to learn the state that results.
        /// </summary>
        public void CrosshairToggle() {
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 12;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set Thermal Video Blend Level
        public void BlendThermalVideoSet(float level) {
            // The blend level is a float. This pair alone waits Timeout + 600 for the reply, 200
            // more than every other command here.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 13;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(level);
            // The longer wait applies only to this call and to BlendThermalVideoGet. Aligning it
            // with the other calls means editing both lines.
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 600);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get Thermal Video Blend Level
        public void BlendThermalVideoGet(ref float level) {
            // The read-back on SubFunction 14 uses the same extended timeout as the setter.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 10;
            message.SubFunction = 14;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(level);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 600);
            // The blend level is cast back to float from the first reply parameter.
            level = (float)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set fixed camera as the active one <param name="autocamera">
        /// 0: Only fixed camera
        /// 1: Auto mode
        /// </param>
        public void AutoCameraSet(short autocamera) {
            // Function 11 groups camera choice, light-level and video-mode commands. SubFunction 1
            // sends the autocamera short unchanged.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 1;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(autocamera);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get current active camera
        public void AutoCameraGet(ref short autocamera) {
            // SubFunction 2 returns one short, copied to the caller before errors are checked.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 2;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(autocamera);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            autocamera = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Select camera <param name="cameraselection">
        /// 0: Fixed Camera
        /// 1: Auto Mode
        /// </param>
        public void CameraSelectionSet(short cameraselection) {
            // SubFunction 3 uses the same 0/1 values as AutoCameraSet on SubFunction 1, but it is
            // a separate command code with its own getter.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 3;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(cameraselection);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get Current Camera Action <param name="cameraselection">
        /// 0: Fixed Camera
        /// 1: Auto Mode
        /// </param>
        public void CameraSelectionGet(ref short cameraselection) {
            // The cameraselection argument is used only to seed the reply. Its incoming value is
            // replaced by Parameters[0].
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 4;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(cameraselection);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            cameraselection = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Change to low-light
        public void ChangeLevelICCDBWSet() {
            // Although the name ends in Set, this method takes no argument and adds no parameters.
            // Only SubFunction 5 separates it from ChangeLevelBWColorSet on SubFunction 6.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 5;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Change to low-light in color
        public void ChangeLevelBWColorSet() {
            // Like SubFunction 5, this sends a bare command with no parameters and checks only
            // ReturnCode.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 6;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set the intensifier mode<param name="mode">
        /// 0: Intensifier
        /// 1: Video(t.b.d)
        /// </param>
        public void IntensifierModeSet(short mode) {
            // SubFunction 7 carries the intensifier mode short as given.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 7;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the intensifier mode
        public void IntensifierModeGet(ref short mode) {
            // SubFunction 8 returns the mode. The reply holds a single seeded entry, read at
            // position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 8;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set the high resolution mode <param name="mode">
        /// 0: Steady
        /// 1: 100%
        /// </param>
        public void HighResolutionModeSet(short mode) {
            // SubFunction 9 sends the mode short with no check against the two documented values.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 9;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the high resolution mode
        public void HighResolutionModeGet(ref short mode) {
            // SubFunction 10 returns the high resolution mode at position 0 of the reply.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 10;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set HD mode <param name="mode">
        /// One of the below modes:
        /// 1: LVDS
        /// 3: SLVDS
        /// 4: h640x480-50p high spec
        /// 7: h1280x960-25p
        /// 8: h640x180-180p
        /// 9: 1280x960_25p
        /// 10: 1280x720- 50 p
        /// 12: 1280x720- 30 p
        /// 13: 1920x1080- 50 p
        /// 15: 1920x1080- 30 p
        /// 20: 1280x720- 25 p
        /// 21: 1920x1080- 25 p
        /// 28: 1280x720- 24 p
        /// 30: 1920x1080- 24 p
        /// </param> <param name="resolution">
        /// 0: 1280×720
        /// 1 : 640x 360
        /// 2: 1920X1080 
        /// 3: 960x540
        /// </param> <param name="frequency">
        /// 10: 10 Hz 
        /// 17: 17 Hz 
        /// 25: 25 Hz 
        /// 30: 30 Hz
        /// 50: 50 Hz 
        /// 60: 60 Hz
        /// </param>
        public void HDModeSet(short mode, short resolution, short frequency) {
            // Three shorts are sent in order: mode, resolution, frequency. HDModeSet(13, 2, 50)
            // sends Function 11, SubFunction 11 with parameters [13, 2, 50]. The three values are
            // not checked against each other.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 11;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            message.AddParameter(resolution);
            // Frequency is the third parameter. HDModeGet reads it from Parameters[2], so this
            // order has to match the getter's.
            message.AddParameter(frequency);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get HD mode
        public void HDModeGet(ref short mode, ref short resolution, ref short frequency) {
            // SubFunction 12 reads all three HD values in a single exchange.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 12;
            message.DeviceType = 4;
            message.DeviceId = Id;
            // Three seed entries give the reply positions 0, 1 and 2 for mode, resolution and
            // frequency.
            retval.AddParameter(mode);
            retval.AddParameter(resolution);
            retval.AddParameter(frequency);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // Results are copied by position. A reply of [13, 2, 50] sets mode 13, resolution 2
            // and frequency 50.
            mode = (short)retval.Parameters[0];
            resolution = (short)retval.Parameters[1];
            frequency = (short)retval.Parameters[2];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set LVDS mode <param name="mode">
        /// 0: h525
        /// 1: h625
        /// </param>
        public void LVDSModeSet(short mode) {
            // SubFunction 13 sends the LVDS mode short as given.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 13;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get LVDS mode
        public void LVDSModeGet(ref short mode) {
            // SubFunction 14 returns the LVDS mode at position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 14;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set high sensitivity mode <param name="mode">
        /// 0: HiMode
        /// 1: LoMode
        /// </param>
        public void HighSensitivityModeSet(short mode) {
            // SubFunction 15 carries the sensitivity mode short unchanged.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 15;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get high sensitivity mode
        public void HighSensitivityModeGet(ref short mode) {
            // SubFunction 16 returns the sensitivity mode as one short.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 16;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set output mode <param name="mode">
        /// 1: ADI video (1080p60)
        /// 3: ADI video (1080p30)
        /// 5: ADI video (1080i60)
        /// 7: ADI video (MAX mode)
        /// 8: ADI video (720p50/30)
        /// 10: ADI video (480p30)
        /// 12: ADI video (480i60)
        /// 13: ADI video (525i/p29.97)
        /// 14: ADI video (576i/p25)
        /// 15: ADI video (1080p50)
        /// 16: ADI video (1080i50)
        /// 17: ADI video (720p60)
        /// </param>
        public void OutputModeSet(short mode) {
            // The documented output codes are sparse (1, 3, 5, 7 and so on), and this method does
            // not test membership. An unlisted code such as 2 is still sent, and only a nonzero
            // ReturnCode would signal a refusal.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 17;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get the output mode
        public void OutputModeGet(ref short mode) {
            // SubFunction 18 returns the output mode code at position 0 of the reply.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 11;
            message.SubFunction = 18;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Open/Close Gate <param name="gating">
        /// 0: CLOSE
        /// 1: OPEN
        /// </param>
        public void GatingSet(short gating) {
            // Function 12 groups the gating commands. SubFunction 1 sends the open/close short as
            // given.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 1;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(gating);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Gating status
        public void GatingGet(ref short gating) {
            // SubFunction 2 reads the gating state back as one short.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 2;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(gating);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            gating = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set auto gating <param name="autogating">
        /// 0: Manual
        /// 1: Auto
        /// </param>
        public void AutoGatingSet(short autogating) {
            // SubFunction 3 switches between manual and auto, sending the short unchanged.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 3;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(autogating);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Gating auto status
        public void AutoGatingGet(ref short autogating) {
            // SubFunction 4 returns the auto-gating state, copied to the caller before the
            // ReturnCode check.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 4;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(autogating);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            autogating = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Gating time Increment
        public void GatingIncrement() {
            // Increment, decrement and stop use SubFunctions 5, 6 and 7, and none of them sends a
            // step size or a value.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 5;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Gating time Decrement
        public void GatingDecrement() {
            // This is the decrement counterpart of SubFunction 5, sent with no parameters.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 6;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Stop Gating
        public void GatingStop() {
            // SubFunction 7 likewise carries no parameters and checks only ReturnCode.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 7;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set manual gating position
        public void GatingTimeSet(int gatingtime) {
            // The gating time is an int, not a short, so AddParameter's int form is used.
            // GatingTimeGet casts its reply to int to match.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 8;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(gatingtime);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get current gating position
        public void GatingTimeGet(ref int gatingtime) {
            // SubFunction 9 returns the gating time as an int at position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 9;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(gatingtime);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            // This cast is to int, unlike the short casts elsewhere. It has to stay in step with
            // the int sent by GatingTimeSet.
            gatingtime = (int)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set gate time percentage <param name="gatingtimepercentage">
        /// Minimum: 0.000000
        /// Maximum: 1.000000
        /// </param>
        public void GatingTimePercentageSet(float gatingtimepercentage) {
            // The documented range here is a fraction from 0 to 1, unlike WDRPercentageSet's 0 to
            // 100. The float is sent unscaled, so 0.5 and 50 reach the device as different values.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 10;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(gatingtimepercentage);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get gate time percentage
        public void GatingTimePercentageGet(ref float gatingtimepercentage) {
            // SubFunction 11 returns the fraction as a float at position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 12;
            message.SubFunction = 11;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(gatingtimepercentage);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            gatingtimepercentage = (float)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set Laser On or Off <param name="laser">
        /// 0: Off
        /// 1: On
        /// </param>
        public void LaserOnOffSet(short laser) {
            // Function 13 groups the laser commands. SubFunction 1 sends the on/off short as
            // given.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 1;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(laser);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get whether Laser is On or Off
        public void LaserOnOffGet(ref short laser) {
            // SubFunction 2 returns the laser state, written to the caller before the ReturnCode
            // check.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 2;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(laser);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            laser = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set Laser interlock On or Off <param name="laserinterlock">
        /// 0: Off
        /// 1: On
        /// </param>
        public void LaserInterlockOnOffSet(short laserinterlock) {
            // SubFunction 3 sends the interlock short. Nothing in this method ties it to the laser
            // on/off command.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 3;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(laserinterlock);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get whether Laser interlock is On or Off
        public void LaserInterlockOnOffGet(ref short laserinterlock) {
            // SubFunction 4 returns the interlock state at position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 4;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(laserinterlock);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            laserinterlock = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Increment Laser Divergence
        public void LaserDivergenceIncrement() {
            // Divergence increment, decrement and stop are SubFunctions 5, 6 and 7, each sent with
            // no parameters.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 5;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Decrement laser divergence
        public void LaserDivergenceDecrement() {
            // This sends SubFunction 6 with no value, mirroring the increment command.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 6;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Stop increment or decrement laser divergence
        public void LaserDivergenceStop() {
            // SubFunction 7 is the third no-parameter divergence command.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 7;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Increment laser intensity
        public void LaserIntensityIncrement() {
            // Intensity uses SubFunctions 8, 9 and 10 in the same increment, decrement and stop
            // pattern as divergence, again with no parameters.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 8;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Decrement laser intensity
        public void LaserIntensityDecrement() {
            // SubFunction 9 is sent bare, with only ReturnCode checked.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 9;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Stop increment or decrement laser intensity
        public void LaserIntensityStop() {
            // SubFunction 10 completes the intensity trio with no parameters.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 13;
            message.SubFunction = 10;
            message.DeviceType = 4;
            message.DeviceId = Id;
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set stabilization mode <param name="mode">
        /// 0: OFF
        /// 1: STAB ON 2D
        /// 2: STAB ON 3D
        /// </param>
        public void StabilizationModeSet(short mode) {
            // Function 14 groups the stabilization commands. SubFunction 1 sends the mode short
            // without checking it against the three documented values.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 14;
            message.SubFunction = 1;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get stabilization mode
        public void StabilizationModeGet(ref short mode) {
            // SubFunction 2 returns the stabilization mode at position 0.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 14;
            message.SubFunction = 2;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(mode);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            mode = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Set Stabilization parameter <param name="stabparam">
        /// 0: Low
        /// 1: Medium
        /// 2: High
        /// </param>
        public void StabilizationParamSet(short stabparam) {
            // SubFunction 3 sends the stabilization parameter short as given.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 14;
            message.SubFunction = 3;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(stabparam);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Get Stabilization parameter
        public void StabilizationParamGet(ref short stabparam) {
            // SubFunction 4 reads the parameter back, cast to short from the first reply entry.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 14;
            message.SubFunction = 4;
            message.DeviceType = 4;
            message.DeviceId = Id;
            retval.AddParameter(stabparam);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            stabparam = (short)retval.Parameters[0];
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }

        /// Change stabilization parameter <param name="paraminc">
        /// 0: High
        /// 1: Low
        /// </param>
        public void StabilizationParamIncrement(short paraminc) {
            // Unlike the gating and laser increment commands, SubFunction 5 here carries one
            // short. The change is chosen by that value rather than by separate increment and
            // decrement codes.
            Message message = new Message();
            Message retval = new Message();
            message.Function = 14;
            message.SubFunction = 5;
            message.DeviceType = 4;
            message.DeviceId = Id;
            message.AddParameter(paraminc);
            SDK.SendCommand(this.server.TCPSocket, message, ref retval, this.server.Timeout + 400);
            if (retval.ReturnCode != 0) {
                throw (new SDKException((short)(retval.ReturnCode + SDKException.S_BASE)));
            }
        }
    }
}
