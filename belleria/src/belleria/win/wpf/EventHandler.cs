/*
 * Declares an empty public class with no state; its constructor does nothing.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;


namespace belleria.win.wpf
{
public class EventHandler
{
 public EventHandler ()
  {
   return ;
  }
};
}
