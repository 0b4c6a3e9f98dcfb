/*
 * Event argument that carries a single integer value to handlers.
 */
using System;

namespace VCPLibrary {
   public class IntEventArgs : EventArgs {
      public readonly int Value;

      public IntEventArgs(int value) { 
         Value = value; 
      }
   }
}
