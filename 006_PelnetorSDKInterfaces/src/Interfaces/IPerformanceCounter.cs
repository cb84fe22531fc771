namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;
   using System.Collections.Generic;

   /// <summary>
   /// NeverSet marks a counter that has not recorded any value yet.
   /// </summary>
   public interface IPerformanceCounter
   {
      bool NeverSet { get; set; }
      /// <summary>
      /// This is the ID that identifies this counter.
      /// </summary>
      Guid Key { get; }

      /// <summary>
      /// Counters are grouped together in the performance table to provide some structure. The group name is what is
      /// used to define the group a particular counter fits in.
      /// </summary>
      string Grouping { get; }

      /// <summary>
      /// Description text used to describe what the counter means.
      /// </summary>
      string Description { get; }
      
      /// <summary>
      /// Last sampled value from the counter
      /// </summary>
      long LastValue { get; }
      
      /// <summary>
      /// MaxValue and MinValue are settable so Reset can restore starting bounds.
      /// </summary>
      long MaxValue { get; set; }
      
      long MinValue { get; set; }
      
      double AverageValue { get; }
      
      /// <summary>
      /// Records one sample.
      /// </summary>
      void Tick();
      
      /// <summary>
      /// History of sampled values.
      /// </summary>
      List<double> Values { get; }
      
      void Reset();
   }
}
