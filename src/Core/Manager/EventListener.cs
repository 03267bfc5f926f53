/*
 * Declares an event callback that takes any number of object arguments through a params array.
 */
using System;

namespace Core.Manager
{
    public delegate void EventListener(params System.Object[] args);
}
