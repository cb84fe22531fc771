/*
 * Turns one REPORTSTREAM reply into overlay commands for that stream. The constructor reads
 * ENABLED, ID and RESOLUTION from the space-separated KEY=VALUE reply and picks a frame width and
 * character size for the resolution. The two message methods then build SETUSEROSD lines tied to
 * that stream id, with OSD 0 for the primary line and OSD 1 for the secondary.
 */
using System;
using System.Linq;

namespace Pelnetor.CameraProvider.Common.Vision360
{
    public class Vision360Stream
    {
        private readonly string _streamId;
        private readonly ushort _width;
        private readonly ushort _fontWidth;
        private readonly ushort _fontHeight;

        public Vision360Stream(string streamInfo)
        {
            // A disabled stream, or a reply without ENABLED=TRUE, leaves every field at its
            // default: a null id and zero width and font sizes.
            if (GetResponseValue(streamInfo, "ENABLED") != "TRUE")
            {
                return;
            }

            _streamId = GetResponseValue(streamInfo, "ID");

            // An unlisted resolution also leaves the width and font sizes at zero, which puts
            // every overlay at XPOS 0.
            switch (GetResponseValue(streamInfo, "RESOLUTION"))
            {
                case "1080P":
                    _width = 1920;
                    _fontWidth = 16;
                    _fontHeight = 28;
                    break;
                case "SXVGA":
                case "720P":
                    _width = 1280;
                    _fontWidth = 14;
                    _fontHeight = 26;
                    break;
                case "D1":
                case "FULL":
                    _width = 720;
                    _fontWidth = 10;
                    _fontHeight = 18;
                    break;
                case "QVGA":
                    _width = 320;
                    _fontWidth = 6;
                    _fontHeight = 12;
                    break;
            }
        }

        public string DisableOnScreenDisplayMessage(Vision360OnScreenDisplays messageType)
        {
            var osd = 0;
            switch (messageType)
            {
                case Vision360OnScreenDisplays.Primary:
                    osd = 0;
                    break;
                case Vision360OnScreenDisplays.Secondary:
                    osd = 1;
                    break;
            }

            return
                $"SETUSEROSD LIFETIME=AUTHONLY STREAM={_streamId} OSD={osd} ENABLE=FALSE";
        }

        public string OnScreenDisplayMessage(string message, Vision360OnScreenDisplays messageType)
        {
            // Text is cut to 48 characters and right-aligned, so at 1080P a 20-character message
            // starts at 1920 - 20*16 = 1600. The primary line sits at YPOS 10+28 = 38 and the
            // secondary at 10+56 = 66.
            var text = new string(message.Take(48).ToArray());
            int maxPos = 10;
            var xPos = _width - (text.Length * _fontWidth);
            var osd = 0;

            switch (messageType)
            {
                case Vision360OnScreenDisplays.Primary:
                    maxPos += _fontHeight;
                    osd = 0;
                    break;
                case Vision360OnScreenDisplays.Secondary:
                    maxPos += _fontHeight * 2;
                    osd = 1;
                    break;
            }

            return
                $"SETUSEROSD LIFETIME=AUTHONLY STREAM={_streamId} OSD={osd} ENABLE=TRUE XPOS={xPos} YPOS={maxPos} COLOUR=WHITE BACKGROUND=BLACK TEXT='{text}'";
        }

        private static string GetResponseValue(string response, string valueName)
        {
            // Returns the text after the first '=' of the first token whose key matches exactly,
            // or an empty string; a value is cut at the next space or '='.
            var responseItems = response.Split(' ');
            var items = from item in responseItems
                let keyValue = item.Split('=')
                where keyValue[0] == valueName
                select keyValue;

            foreach (var item in items)
            {
                return item[1];
            }

            return string.Empty;
        }
    }
}
