/*
 * Event data that carries a single public message string.
 */
using System;

namespace AnalysisMD
{
    public class SampleEventArgs : EventArgs
    {
        public string message;
    }
}
