/*
 * A serializable pair of a display text and a total-seconds value; TransmitterData holds one of
 * these as its Sampling.
 */
using System;

namespace AnalysisMD
{
    [Serializable]
    public class Samplings
    {
        private string m_text;
        private int m_totalSec;
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }
        public int TotalSec
        {
            get
            {
                return m_totalSec;
            }
            set
            {
                m_totalSec = value;
            }
        }
    }
}
