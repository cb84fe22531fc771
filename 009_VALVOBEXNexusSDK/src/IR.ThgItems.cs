/*
 * Wraps camera commands as blocking request and reply calls, and rebuilds the cached thermographic
 * item lists from the camera. Each public method fills a Message with a function and subfunction
 * pair, device type 5 and this camera's Id. It seeds the response with the values it expects back
 * and sends the message over the server's TCP socket. It then copies the reply parameters into its
 * ref arguments by position and throws SDKException when the return code is nonzero. A timer
 * handler asks whether radiometric data is available and, if it is, queues UpdateTHGItems on the
 * thread pool. UpdateTHGItems collects spots, boxes and differences, carries each item's LastAlarm
 * over, swaps the new lists in under their own locks and raises the update notification, while
 * IR_THGItemsUpdated merges the three lists into thgIRItems.
 */
namespace VALVOBEX.Nexus.SDK
{
  using System;
  using System.Timers;
  using System.Threading;
  using System.Collections.Generic;

  public partial class IR : Camera
  {
    /// <summary>
    /// Asks the camera for the state of the snapshot named by id. The state comes back in reply
    /// slot 0 and is unboxed as Int16, so the reply must hold an Int16 in that slot or the cast
    /// throws InvalidCastException before the return code is checked.
    /// </summary>
    public void THGSnapshotStateGet(string id, ref short state)
    {
      // Build command Buffer
      Message cmd = new Message();
      // The response is passed by ref to SendCommand so the call can fill it. Its parameter list
      // is seeded below so each reply value can be read back by position.
      Message response = new Message();
      // Function 23 with SubFunction 81 selects this command on the device. The command methods in
      // this file differ mainly in this pair and in their parameter lists.
      cmd.Function = 23;
      cmd.SubFunction = 81;

      // Device type 5 and this camera's Id address the command; every command method in this file
      // uses the same device type.
      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      // The snapshot id is the only request parameter.
      cmd.AddParameter(id);
      // Seeding the response with the current state reserves one Int16 slot at index 0, which
      // matches the value read back after the call.
      response.AddParameter(state);

      // Waits for the reply up to the server's Timeout plus 400. The item, difference and range
      // commands further down add 1000 instead.
      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      state = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        // The device return code is offset by SDKException.S_BASE and narrowed to Int16, so a
        // return code r surfaces as ErrorCode r + S_BASE. The ref output above has already been
        // assigned by the time this throws.
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Works like THGSnapshotStateGet but with a second reply slot: slot 0 is the state and slot 1
    /// is the url string, read in the same order they were seeded.
    /// </summary>
    public void THGSnapshotUrlGet(string id, ref short state, ref string url)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 82;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(id);
      response.AddParameter(state);
      response.AddParameter(url);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      state = (Int16)response.Parameters[0];
      url = (string)response.Parameters[1];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends no request parameters. The camera reports the availability flag as a single Int16 in
    /// reply slot 0.
    /// </summary>
    public void THGRadiometricSnapshotAvailableGet(ref short snap)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 83;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(snap);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      snap = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Has the same request shape as THGRadiometricSnapshotAvailableGet under its own subfunction.
    /// The Int16 in reply slot 0 is copied into activity.
    /// </summary>
    public void THGRadiometricActivityGet(ref short activity)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 84;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(activity);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      activity = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends a bare command with no parameters in either direction, so only the return code is
    /// checked. It waits up to Timeout plus 1000.
    /// </summary>
    public void THGItemsReset()
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 85;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Slot 0 is the count as Int16 and slot 1 is the list as a string. The string is passed back
    /// exactly as received and is not parsed here.
    /// </summary>
    public void THGItemsListGet(ref Int16 number, ref string list)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 86;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(number);
      response.AddParameter(list);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      number = (Int16)response.Parameters[0];
      list = (string)response.Parameters[1];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends the alarm id as an Int16 request parameter and returns the device's status text from
    /// reply slot 0 without parsing it.
    /// </summary>
    public void THGItemStatusDataGet(Int16 alarmid, ref string data)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 87;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(alarmid);
      response.AddParameter(data);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      data = (string)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends two item descriptions in order, first item then second, each as reference mode, item
    /// type, index and result type. The device answers with the new difference's index in reply
    /// slot 0, and the other THGDiff methods identify a difference by such an index.
    /// </summary>
    public void THGDiffAdd(
      Int16 refmode1,
      Int16 itemtype1,
      Int16 index1,
      Int16 resulttype1,
      Int16 refmode2,
      Int16 itemtype2,
      Int16 index2,
      Int16 resulttype2,
      ref Int16 diffindex)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 88;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(refmode1);
      cmd.AddParameter(itemtype1);
      cmd.AddParameter(index1);
      cmd.AddParameter(resulttype1);
      cmd.AddParameter(refmode2);
      cmd.AddParameter(itemtype2);
      cmd.AddParameter(index2);
      cmd.AddParameter(resulttype2);
      response.AddParameter(diffindex);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      diffindex = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Removes the difference with the given index. Nothing is read back besides the return code.
    /// </summary>
    public void THGDiffRemove(Int16 diffindex)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 89;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Mirrors THGDiffAdd: the eight reply slots hold the two item descriptions in the same order
    /// THGDiffAdd sends them. The seeding order below must match the read order, because values are
    /// copied out by index.
    /// </summary>
    public void THGDiffGet(
      Int16 diffindex,
      ref Int16 refmode1,
      ref Int16 itemtype1,
      ref Int16 index1,
      ref Int16 resulttype1,
      ref Int16 refmode2,
      ref Int16 itemtype2,
      ref Int16 index2,
      ref Int16 resulttype2)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 90;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      response.AddParameter(refmode1);
      response.AddParameter(itemtype1);
      response.AddParameter(index1);
      response.AddParameter(resulttype1);
      response.AddParameter(refmode2);
      response.AddParameter(itemtype2);
      response.AddParameter(index2);
      response.AddParameter(resulttype2);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      refmode1 = (Int16)response.Parameters[0];
      itemtype1 = (Int16)response.Parameters[1];
      index1 = (Int16)response.Parameters[2];
      resulttype1 = (Int16)response.Parameters[3];
      refmode2 = (Int16)response.Parameters[4];
      itemtype2 = (Int16)response.Parameters[5];
      index2 = (Int16)response.Parameters[6];
      resulttype2 = (Int16)response.Parameters[7];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// The setters and getters for a difference's alarm share one layout: diffindex goes first in
    /// the request. A setter follows it with the value, and a getter seeds one reply slot for the
    /// value instead.
    /// </summary>
    public void THGDiffAlarmEnabledSet(Int16 diffindex, Int16 enabled)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 91;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      cmd.AddParameter(enabled);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// UpdateTHGItems calls this once per difference and treats 0 as alarm disabled and any other
    /// value as enabled.
    /// </summary>
    public void THGDiffAlarmEnabledGet(Int16 diffindex, ref Int16 enabled)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 92;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      response.AddParameter(enabled);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      enabled = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// The threshold is sent as a Single. THGDiffAlarmThresholdValueGet reads it back with a Single
    /// cast, so that getter's seeded slot and the reply must stay Single.
    /// </summary>
    public void THGDiffAlarmThresholdValueSet(Int16 diffindex, Single value)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 93;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      cmd.AddParameter(value);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reply slot 0 is unboxed as Single into value.
    /// </summary>
    public void THGDiffAlarmThresholdValueGet(Int16 diffindex, ref Single value)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 94;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      response.AddParameter(value);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      value = (Single)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// The condition is sent as an Int16 after the diffindex; its values are not interpreted here.
    /// </summary>
    public void THGDiffAlarmConditionSet(Int16 diffindex, Int16 condition)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 95;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      cmd.AddParameter(condition);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reply slot 0 is unboxed as Int16 into condition.
    /// </summary>
    public void THGDiffAlarmConditionGet(Int16 diffindex, ref Int16 condition)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 96;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffindex);
      response.AddParameter(condition);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      condition = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// UpdateTHGItems depends on this reply. Slot 0 is a count, which it uses only to decide
    /// whether to parse. Slot 1 is a list of entries separated by '|', each entry being
    /// "index,name,alarm id".
    /// </summary>
    public void THGDiffsListGet(ref Int16 number, ref string list)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 97;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(number);
      response.AddParameter(list);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      number = (Int16)response.Parameters[0];
      list = (string)response.Parameters[1];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends the difference's id as an Int16 and returns the device's status text from slot 0
    /// without parsing it.
    /// </summary>
    public void THGDiffStatusDataGet(Int16 diffid, ref string data)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 98;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(diffid);
      response.AddParameter(data);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      data = (string)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// The temperature range mode and threshold use Function 23 with subfunctions 99 to 102. The
    /// mode travels as Int16 and the threshold as Single.
    /// </summary>
    public void THGTempRangeModeSet(Int16 mode)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 99;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(mode);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reads the mode back from reply slot 0 as Int16.
    /// </summary>
    public void THGTempRangeModeGet(ref Int16 mode)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 100;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(mode);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      mode = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends the threshold as a Single with no reply values.
    /// </summary>
    public void THGTempRangeThresholdSet(Single threshold)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 101;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(threshold);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reads the threshold back from reply slot 0 as Single.
    /// </summary>
    public void THGTempRangeThresholdGet(ref Single threshold)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 23;
      cmd.SubFunction = 102;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(threshold);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 1000);

      //Verify response
      threshold = (Single)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Function 24 carries the four commands from here to the end of the command methods:
    /// subfunctions 1 and 2 set and get bad pixel replacement, and 3 and 4 set and get the temporal
    /// filter. Each uses one Int16 flag and waits up to Timeout plus 400.
    /// </summary>
    public void BadPixelReplacementSet(Int16 enable)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 24;
      cmd.SubFunction = 1;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(enable);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reads the flag back from reply slot 0 as Int16.
    /// </summary>
    public void BadPixelReplacementGet(ref Int16 enable)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 24;
      cmd.SubFunction = 2;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(enable);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      enable = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Sends the flag as the only request parameter.
    /// </summary>
    public void TemporalFilterSet(Int16 enable)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 24;
      cmd.SubFunction = 3;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      cmd.AddParameter(enable);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Reads the flag back from reply slot 0 as Int16.
    /// </summary>
    public void TemporalFilterGet(ref Int16 enable)
    {
      // Build command Buffer
      Message cmd = new Message();
      Message response = new Message();
      cmd.Function = 24;
      cmd.SubFunction = 4;

      cmd.DeviceType = 5;
      cmd.DeviceId = this.Id;

      response.AddParameter(enable);

      SDK.SendCommand(this.server.TCPSocket, cmd, ref response, this.server.Timeout + 400);

      //Verify response
      enable = (Int16)response.Parameters[0];

      //Verify Return Code
      if (response.ReturnCode != 0)
      {
        throw new SDKException((Int16)(response.ReturnCode + SDKException.S_BASE));
      }
    }

    /// <summary>
    /// Flattens the THGIRSpotItems, THGIRAreaItems and THGIRDiffItems properties into one list, in
    /// the order spot, area, difference, and skips any that is null. A new list is built each time
    /// and only the thgIRItems reference is replaced, so code still holding the earlier list is not
    /// affected.
    /// </summary>
    private void IR_THGItemsUpdated(object sender, EventArgs e)
    {
      List<THGItem> items = new List<THGItem>();

      if (THGIRSpotItems != null)
      {
        items.AddRange(THGIRSpotItems);
      }

      if (THGIRAreaItems != null)
      {
        items.AddRange(THGIRAreaItems);
      }

      if (THGIRDiffItems != null)
      {
        items.AddRange(THGIRDiffItems);
      }

      lock (items)
      {
        this.thgIRItems = items;
      }
    }

    /// <summary>
    /// Timer handler that decides whether the camera has radiometric data. It holds thgListSyncRoot
    /// for the whole check. It disables the timer first so that no further tick starts another
    /// check while this one waits on the device.
    /// </summary>
    private void radiometricTimerChecker_Elapsed(object sender, ElapsedEventArgs e)
    {
      lock (thgListSyncRoot)
      {
        radiometricTimerChecker.Enabled = false;

        // rdt starts at -1, so any reply other than 1 marks the camera as non-radiometric.
        Int16 rdt = -1;

        try
        {
          this.THGDataAvailableGet(ref rdt);
          // Once the query succeeds, the timer stays stopped; polling resumes only through the
          // retry path in the catch block.
          radiometricTimerChecker.Stop();

          if (rdt == 1)
          {
            this.IsRadiometric = true;
            // The item refresh runs on a thread pool thread, so this handler returns, and releases
            // thgListSyncRoot, without waiting for the many device calls the refresh makes.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateTHGItems));
          }
          else
          {
            this.IsRadiometric = false;
          }
        }
        catch(SDKException ex)
        {
          // Any SDKException marks the camera as non-radiometric before the handler decides
          // whether to retry.
          this.IsRadiometric = false;

          // Only error code 611, or 302 while the server still reports a connection, re-arms the
          // timer for another try 5000 ms later. Any other SDKException leaves polling off, and
          // exceptions of other types are not caught here.
          if (ex.ErrorCode == 611 || (ex.ErrorCode == 302 && this.server.Connected))
          {
            this.radiometricTimerChecker.Interval = 5000;
            this.radiometricTimerChecker.Enabled = true;
            return;
          }

        }
      }
    }

    /// <summary>
    /// Rebuilds the spot, area and difference lists in five passes: screen spots, geo spots, screen
    /// boxes, geo boxes, then differences. Each pass has its own try block, so a failing pass keeps
    /// the items it already collected and the later passes still run. Results go into local lists
    /// first and replace the shared lists only at the end.
    /// </summary>
    private void UpdateTHGItems(object o)
    {
      // newItem is set to null at the end of every loop iteration, so each item added to a list is
      // a fresh object.
      THGItem newItem = null;

      List<THGItem> thgIRSpotItems = new List<THGItem>();
      List<THGItem> thgIRAreaItems = new List<THGItem>();
      List<THGItem> thgIRDiffItems = new List<THGItem>();

      Int16 numberOfThgIRSpotItems = 0;
      Int16 numberOfThgIRGeoSpotItems = 0;
      Int16 numberOfThgIRBoxItems = 0;
      Int16 numberOfThgIRGeoBoxItems = 0;
      Int16 numberOfThgIRDiffItems = 0;

      // These buffers are reused across items. Each value an item uses is either written by its
      // device call or reset in the matching catch, so nothing carries over from the previous
      // item.
      Int16 thgIRSpotItemStatus = -1;
      Single thgIRSpotItemX = -1.0f;
      Single thgIRSpotItemY = -1.0f;
      Int16 thgIRSpotItemId = -1;

      Single lastIRThgEmissivity = -1.0f;
      Single lastIRThgDistance = -1.0f;
      Single lastIRThgAmbientTemperature = -1.0f;

      string thgIRSpotItemName = string.Empty;

      Int16 thgIRBoxItemStatus = -1;
      Single thgIRBoxItemX = -1.0f;
      Single thgIRBoxItemY = -1.0f;
      Single thgIRBoxItemWidth = -1.0f;
      Single thgIRBoxItemHeight = -1.0f;

      string thgIRBoxItemName = string.Empty;

      Int16 thgIRGeoBoxParameter = -1;

      string thgIRDiffResults = string.Empty;


      // Reads the isRadiometric field. When it is false, the shared lists are left unchanged and
      // no update notification is raised.
      if (!isRadiometric) //do nothing
      {
        return;
      }


      try
      {
        // Items are numbered from 1 up to the count the camera reports. A count of zero or less
        // skips the whole pass.
        this.THGSpotCountGet((Int16)IRTHGItemsReferenceModes.Screen, ref numberOfThgIRSpotItems);
        if (numberOfThgIRSpotItems > 0)
        {
          for (Int16 i = 1; i <= numberOfThgIRSpotItems; i++)
          {
            if (newItem == null) 
            {
              newItem = new THGSpotItem();
            }

            try
            {
              // A failed position query does not drop the spot; it is kept as disabled (status 0)
              // at position -1, -1.
              this.THGSpotGet((Int16)IRTHGItemsReferenceModes.Screen, i, ref thgIRSpotItemStatus, ref thgIRSpotItemX, ref thgIRSpotItemY);
            }
            catch
            {
              thgIRSpotItemStatus = 0;
              thgIRSpotItemX = -1;
              thgIRSpotItemY = -1;
              // there's nothing to do here...
            }

            try
            {
              // A failed name query leaves the spot with an empty name.
              this.THGSpotNameGet((Int16)IRTHGItemsReferenceModes.Screen, i, ref thgIRSpotItemName);
            }
            catch
            {
              thgIRSpotItemName = string.Empty;
            }

            // check for this function since not in old sdk...
            try
            {
              // If this query fails, emissivity, distance and ambient temperature are set to 0 for
              // this item.
              this.THGLocalObjectParametersGet((Int16)IRTHGItemsReferenceModes.Screen, (Int16)IRTHGItems.Spot, i,
                ref lastIRThgEmissivity, ref lastIRThgDistance, ref lastIRThgAmbientTemperature);
            }
            catch
            {
              lastIRThgEmissivity = 0;
              lastIRThgDistance = 0;
              lastIRThgAmbientTemperature = 0;
            }

            try
            {
              // The alarm id acts as the item's identity. If this call fails, the catch below
              // skips the item entirely, whereas the queries above only fall back to defaults.
              this.THGAlarmIdGet((Int16)IRTHGItemsReferenceModes.Screen, (Int16)IRTHGItems.Spot, i, ref thgIRSpotItemId);
              ((THGSpotItem)newItem).ItemId = thgIRSpotItemId;
              ((THGSpotItem)newItem).IsGeo = false;
              ((THGSpotItem)newItem).ItemType = (Int16)IRTHGItems.Spot;
              ((THGSpotItem)newItem).IdInType = i;
              ((THGSpotItem)newItem).Enabled = (thgIRSpotItemStatus == 0) ? false : true;
              ((THGSpotItem)newItem).X = thgIRSpotItemX;
              ((THGSpotItem)newItem).Y = thgIRSpotItemY;
              ((THGSpotItem)newItem).Name = thgIRSpotItemName;
              ((THGSpotItem)newItem).OSDId = i; //It is the same as the IdInType by definition
              ((THGSpotItem)newItem).Emissivity = lastIRThgEmissivity;
              ((THGSpotItem)newItem).Distance = lastIRThgDistance;
              ((THGSpotItem)newItem).AmbientTemperature = lastIRThgAmbientTemperature;

              // Looks up an existing item with the same alarm id through IsItemInTHGItemsList and
              // copies its LastAlarm onto the new item, so the last alarm is kept across
              // refreshes.
              THGItem checkItem = null;
              this.IsItemInTHGItemsList(thgIRSpotItemId, ref checkItem);
              if (checkItem != null && checkItem.LastAlarm != null)
              {
                ((THGSpotItem)newItem).LastAlarm = checkItem.LastAlarm;
              }

              thgIRSpotItems.Add((THGSpotItem)newItem);
            }
            catch
            {
              // The spot is left out of the list and the loop continues with the next index.
              thgIRSpotItemId = -1;
              // there's nothing to do here...
              // process will continue in order to get next Spot Item
            }

            newItem = null;
          }
        }
      }
      catch(SDKException ex)
      {
        // SDKException codes 608 and 611 leave LastTHGItemsUpdate unchanged. Any other failure of
        // the pass sets it to null unless it is an empty string or "0".
        if (ex.ErrorCode != 608
          && ex.ErrorCode != 611
          && this.LastTHGItemsUpdate != string.Empty
          && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }
      catch
      {
        if (this.LastTHGItemsUpdate != string.Empty && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }

      try
      {
        // Geo spots repeat the screen pass, but they are flagged IsGeo and take their OSD id from
        // THGGeoSpotOSDIdGet instead of using the index.
        this.THGSpotCountGet((Int16)IRTHGItemsReferenceModes.Geo, ref numberOfThgIRGeoSpotItems);
        if (numberOfThgIRGeoSpotItems > 0)
        {
          for (Int16 i = 1; i <= numberOfThgIRGeoSpotItems; i++)
          {
            if (newItem == null) 
            {
              newItem = new THGSpotItem();
            }

            try
            {
              this.THGSpotGet((Int16)IRTHGItemsReferenceModes.Geo, i, ref thgIRSpotItemStatus, ref thgIRSpotItemX, ref thgIRSpotItemY);
            }
            catch
            {
              thgIRSpotItemStatus = 0;
              thgIRSpotItemX = -1;
              thgIRSpotItemY = -1;
              // there's nothing to do here...
            }

            try
            {
              this.THGSpotNameGet((Int16)IRTHGItemsReferenceModes.Geo, i, ref thgIRSpotItemName);
            }
            catch
            {
              thgIRSpotItemName = string.Empty;
            }

            try
            {
              // If the query fails, the OSD id falls back to -1.
              this.THGGeoSpotOSDIdGet(i, ref thgIRGeoBoxParameter);
            }
            catch
            {
              thgIRGeoBoxParameter = -1;
            }

            try
            {
              this.THGLocalObjectParametersGet((Int16)IRTHGItemsReferenceModes.Geo, (Int16)IRTHGItems.Spot, i,
                ref lastIRThgEmissivity, ref lastIRThgDistance, ref lastIRThgAmbientTemperature);
            }
            catch
            {
              lastIRThgEmissivity = 0;
              lastIRThgDistance = 0;
              lastIRThgAmbientTemperature = 0;
            }

            try
            {
              this.THGAlarmIdGet((Int16)IRTHGItemsReferenceModes.Geo, (Int16)IRTHGItems.Spot, i, ref thgIRSpotItemId);
              ((THGSpotItem)newItem).ItemId = thgIRSpotItemId;
              ((THGSpotItem)newItem).IsGeo = true;
              ((THGSpotItem)newItem).ItemType = (Int16)IRTHGItems.Spot;
              ((THGSpotItem)newItem).IdInType = i;
              ((THGSpotItem)newItem).Enabled = (thgIRSpotItemStatus == 0) ? false : true;
              ((THGSpotItem)newItem).X = thgIRSpotItemX;
              ((THGSpotItem)newItem).Y = thgIRSpotItemY;
              ((THGSpotItem)newItem).Name = thgIRSpotItemName;
              ((THGSpotItem)newItem).OSDId = thgIRGeoBoxParameter;
              ((THGSpotItem)newItem).Emissivity = lastIRThgEmissivity;
              ((THGSpotItem)newItem).Distance = lastIRThgDistance;
              ((THGSpotItem)newItem).AmbientTemperature = lastIRThgAmbientTemperature;

              THGItem checkItem = null;
              this.IsItemInTHGItemsList(thgIRSpotItemId, ref checkItem);
              if (checkItem != null && checkItem.LastAlarm != null)
              {
                ((THGSpotItem)newItem).LastAlarm = checkItem.LastAlarm;
              }

              thgIRSpotItems.Add((THGSpotItem)newItem);
            }
            catch
            {
              thgIRSpotItemId = -1;
              // there's nothing to do here...
              // process will continue in order to get next Spot Item
            }

            newItem = null;
          }
        }
      }
      catch(SDKException ex)
      {
        if (ex.ErrorCode != 608
          && ex.ErrorCode != 611
          && this.LastTHGItemsUpdate != string.Empty
          && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }
      catch
      {
        if (this.LastTHGItemsUpdate != string.Empty && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }

      try
      {
        // Screen boxes become THGAreaItem objects. Their width and height go to WidthScreen and
        // HeightScreen, and their OSD id equals the index, as for screen spots.
        this.THGBoxCountGet((Int16)IRTHGItemsReferenceModes.Screen, ref numberOfThgIRBoxItems);

        if (numberOfThgIRBoxItems > 0)
        {
          for (Int16 i = 1; i <= numberOfThgIRBoxItems; i++)
          {
            if (newItem == null) 
            {
              newItem = new THGAreaItem();
            }

            try
            {
              // A failed geometry query keeps the box as disabled, with position and size all set
              // to -1.
              this.THGBoxGet((Int16)IRTHGItemsReferenceModes.Screen, i, ref thgIRBoxItemStatus, ref thgIRBoxItemX, ref thgIRBoxItemY, ref thgIRBoxItemWidth, ref thgIRBoxItemHeight);
            }
            catch
            {
              thgIRBoxItemStatus = 0;
              thgIRBoxItemX = -1;
              thgIRBoxItemY = -1;
              thgIRBoxItemWidth = -1;
              thgIRBoxItemHeight = -1;
              // there's nothing to do here...
            }

            try
            {
              this.THGBoxNameGet((Int16)IRTHGItemsReferenceModes.Screen, i, ref thgIRBoxItemName);
            }
            catch
            {
              thgIRBoxItemName = string.Empty;
            }

            // check for this function since not in old sdk...
            try
            {
              this.THGLocalObjectParametersGet((Int16)IRTHGItemsReferenceModes.Screen, (Int16)IRTHGItems.Box, i,
                ref lastIRThgEmissivity, ref lastIRThgDistance, ref lastIRThgAmbientTemperature);
            }
            catch
            {
              lastIRThgEmissivity = 0;
              lastIRThgDistance = 0;
              lastIRThgAmbientTemperature = 0;
            }

            try
            {
              // The box's alarm id is read into thgIRSpotItemId, the same buffer the spot passes
              // use.
              this.THGAlarmIdGet((Int16)IRTHGItemsReferenceModes.Screen, (Int16)IRTHGItems.Box, i, ref thgIRSpotItemId);
              ((THGAreaItem)newItem).ItemId = thgIRSpotItemId;
              ((THGAreaItem)newItem).IsGeo = false;
              ((THGAreaItem)newItem).ItemType = (Int16)IRTHGItems.Box;
              ((THGAreaItem)newItem).IdInType = i;
              ((THGAreaItem)newItem).Enabled = (thgIRBoxItemStatus == 0) ? false : true;
              ((THGAreaItem)newItem).X = thgIRBoxItemX;
              ((THGAreaItem)newItem).Y = thgIRBoxItemY;
              ((THGAreaItem)newItem).WidthScreen = thgIRBoxItemWidth;
              ((THGAreaItem)newItem).HeightScreen = thgIRBoxItemHeight;
              ((THGAreaItem)newItem).Name = thgIRBoxItemName;
              ((THGAreaItem)newItem).OSDId = i; //It is the same as the IdInType
              ((THGAreaItem)newItem).Emissivity = lastIRThgEmissivity;
              ((THGAreaItem)newItem).Distance = lastIRThgDistance;
              ((THGAreaItem)newItem).AmbientTemperature = lastIRThgAmbientTemperature;

              THGItem checkItem = null;
              this.IsItemInTHGItemsList(thgIRSpotItemId, ref checkItem);
              if (checkItem != null && checkItem.LastAlarm != null)
              {
                ((THGAreaItem)newItem).LastAlarm = checkItem.LastAlarm;
              }

              thgIRAreaItems.Add((THGAreaItem)newItem);
            }
            catch
            {
              thgIRSpotItemId = -1;
              // there's nothing to do here...
              // process will continue in order to get next Box Item
            }

            newItem = null;
          }
        }
      }
      catch(SDKException ex)
      {
        if (ex.ErrorCode != 608
          && ex.ErrorCode != 611
          && this.LastTHGItemsUpdate != string.Empty
          && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }
      catch
      {
        if (this.LastTHGItemsUpdate != string.Empty && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }


      try
      {
        // Geo boxes store their size in WidthGeo and HeightGeo rather than the screen fields.
        // Their OSD id comes from THGGeoBoxOSDIdGet, through the thgIRGeoBoxParameter buffer the
        // geo spot pass also uses.
        this.THGBoxCountGet((Int16)IRTHGItemsReferenceModes.Geo, ref numberOfThgIRGeoBoxItems);

        if (numberOfThgIRGeoBoxItems > 0)
        {
          for (Int16 i = 1; i <= numberOfThgIRGeoBoxItems; i++)
          {
            if (newItem == null) 
            {
              newItem = new THGAreaItem();
            }

            try
            {
              this.THGBoxGet((Int16)IRTHGItemsReferenceModes.Geo, i, ref thgIRBoxItemStatus, ref thgIRBoxItemX, ref thgIRBoxItemY, ref thgIRBoxItemWidth, ref thgIRBoxItemHeight);
            }
            catch
            {
              thgIRBoxItemStatus = 0;
              thgIRBoxItemX = -1;
              thgIRBoxItemY = -1;
              thgIRBoxItemWidth = -1;
              thgIRBoxItemHeight = -1;
              // there's nothing to do here...
            }

            try
            {
              this.THGBoxNameGet((Int16)IRTHGItemsReferenceModes.Geo, i, ref thgIRBoxItemName);
            }
            catch
            {
              thgIRBoxItemName = string.Empty;
            }

            try
            {
              this.THGGeoBoxOSDIdGet(i, ref thgIRGeoBoxParameter);
            }
            catch
            {
              thgIRGeoBoxParameter = -1;
            }

            try
            {
              this.THGLocalObjectParametersGet((Int16)IRTHGItemsReferenceModes.Geo, (Int16)IRTHGItems.Box, i,
                ref lastIRThgEmissivity, ref lastIRThgDistance, ref lastIRThgAmbientTemperature);
            }
            catch
            {
              lastIRThgEmissivity = 0;
              lastIRThgDistance = 0;
              lastIRThgAmbientTemperature = 0;
            }

            try
            {
              this.THGAlarmIdGet((Int16)IRTHGItemsReferenceModes.Geo, (Int16)IRTHGItems.Box, i, ref thgIRSpotItemId);
              ((THGAreaItem)newItem).ItemId = thgIRSpotItemId;
              ((THGAreaItem)newItem).IsGeo = true;
              ((THGAreaItem)newItem).ItemType = (Int16)IRTHGItems.Box;
              ((THGAreaItem)newItem).IdInType = i;
              ((THGAreaItem)newItem).Enabled = (thgIRBoxItemStatus == 0) ? false : true;
              ((THGAreaItem)newItem).X = thgIRBoxItemX;
              ((THGAreaItem)newItem).Y = thgIRBoxItemY;
              ((THGAreaItem)newItem).WidthGeo = thgIRBoxItemWidth;
              ((THGAreaItem)newItem).HeightGeo = thgIRBoxItemHeight;
              ((THGAreaItem)newItem).Name = thgIRBoxItemName;
              ((THGAreaItem)newItem).OSDId = thgIRGeoBoxParameter;
              ((THGAreaItem)newItem).Emissivity = lastIRThgEmissivity;
              ((THGAreaItem)newItem).Distance = lastIRThgDistance;
              ((THGAreaItem)newItem).AmbientTemperature = lastIRThgAmbientTemperature;

              THGItem checkItem = null;
              this.IsItemInTHGItemsList(thgIRSpotItemId, ref checkItem);
              if (checkItem != null && checkItem.LastAlarm != null)
              {
                ((THGAreaItem)newItem).LastAlarm = checkItem.LastAlarm;
              }

              thgIRAreaItems.Add((THGAreaItem)newItem);
            }
            catch
            {
              thgIRSpotItemId = -1;
              // there's nothing to do here...
              // process will continue in order to get next Box Item
            }

            newItem = null;
          }
        }
      }
      catch(SDKException ex)
      {
        if (ex.ErrorCode != 608
          && ex.ErrorCode != 611
          && this.LastTHGItemsUpdate != string.Empty
          && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }
      catch
      {
        if (this.LastTHGItemsUpdate != string.Empty && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }


      try
      {
        // Differences come from one list string instead of per-index queries. The count only gates
        // parsing; the loop runs over the split entries.
        this.THGDiffsListGet(ref numberOfThgIRDiffItems, ref thgIRDiffResults);
        if (numberOfThgIRDiffItems > 0)
        {
          // For example, "2,Left,7|3,Right,9" splits into two entries, and the first gives diff
          // index 2, name "Left" and alarm id 7.
          string[] lists = thgIRDiffResults.Split('|');

          // i is equal to index 1
          for (Int16 i = 1; i <= lists.Length; i++)
          {
            string[] listsstring = lists[i - 1].Split(',');


            // Entries without exactly three comma-separated fields are skipped, including the
            // empty entry left by a trailing '|'.
            if (listsstring.Length == 3)
            {
              if (newItem == null)
              {
                newItem = new THGDiffItem();
              }

              Int16 diffIndexParameter = -1;
              string itemNameParameter = string.Empty;
              Int16 diffAlarmIdParameter = -1;

              Int16 thgIRDiffAlarmEnabled = -1;

              // Int16.TryParse writes 0 when it fails, so an unparsable index or alarm id becomes
              // 0 rather than staying -1.
              Int16.TryParse(listsstring[0], out diffIndexParameter);

              itemNameParameter = listsstring[1];
              
              Int16.TryParse(listsstring[2], out diffAlarmIdParameter);

              try
              {
                // Only the alarm enabled flag is fetched for each difference, and every difference
                // kept is marked Enabled and not IsGeo. If this call fails, that difference is
                // dropped and the loop moves on to the next entry.
                this.THGDiffAlarmEnabledGet(diffIndexParameter, ref thgIRDiffAlarmEnabled);
                ((THGDiffItem)newItem).ItemId = diffAlarmIdParameter;
                ((THGDiffItem)newItem).IsGeo = false;
                ((THGDiffItem)newItem).AlarmEnabled = (thgIRDiffAlarmEnabled == 0) ? false : true;
                ((THGDiffItem)newItem).Enabled = true;
                ((THGDiffItem)newItem).Name = itemNameParameter;
                ((THGDiffItem)newItem).ItemType = (Int16)IRTHGItems.Diff;

                THGItem checkItem = null;
                this.IsItemInTHGItemsList(diffAlarmIdParameter, ref checkItem);
                if (checkItem != null && checkItem.LastAlarm != null)
                {
                  ((THGDiffItem)newItem).LastAlarm = checkItem.LastAlarm;
                }

                thgIRDiffItems.Add((THGDiffItem)newItem);
              }
              catch
              {
                // there's nothing to do here...
                // process will continue in order to get next Diff Item
              }

              newItem = null;
            }
          }
        }
      }
      catch(SDKException ex)
      {
        if (ex.ErrorCode != 608
          && ex.ErrorCode != 611
          && this.LastTHGItemsUpdate != string.Empty
          && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }
      catch
      {
        if (this.LastTHGItemsUpdate != string.Empty && this.LastTHGItemsUpdate != "0")
        {
          this.LastTHGItemsUpdate = null;
        }
      }

      // If an error occurred then do nothing.
      bool isCorrect = false;
      // Each list is swapped under its own lock, so a reader holding one of these sync roots sees
      // either the old list or the new one. The three swaps do not happen as one step.
      lock (this.thgSpotListSyncRoot)
      {
        try
        {
          this.thgIRSpotItems = thgIRSpotItems;
          isCorrect = true;
        }
        catch
        {
        }
      }

      lock (this.thgAreaListSyncRoot)
      {
        try
        {
          this.thgIRAreaItems = thgIRAreaItems;
          isCorrect = true;
        }
        catch
        {
        }
      }

      lock (this.thgDiffListSyncRoot)
      {
        try
        {
          this.thgIRDiffItems = thgIRDiffItems;
          isCorrect = true;
        }
        catch
        {
        }
      }

      // The update notification is raised after the swaps, so handlers read the new lists.
      if (isCorrect)
      {
        this.OnTHGItemsUpdated();
      }
    }
  }
}
