/*
 * Reads the screen dpi once, in the constructor, and keeps the factors dpi / 96 for each axis. At
 * 144 dpi a width of 100 becomes 150. The int overloads round the result; the float overloads do
 * not.
 */
using System;
using System.Drawing;
using TalviNix.Interfaces;

namespace TalviNix.UI
{
    /// <summary>
    /// Schaalt maten in pixels (gemaakt voor 96 dpi) naar de dpi van het scherm.
    /// </summary>
    public class BIxtavoScaling : IIxtavoScaling
    {
        private const float c_StandaardDpi = 96f;

        private readonly float m_FactorX;
        private readonly float m_FactorY;

        public BIxtavoScaling()
        {
            using Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            m_FactorX = graphics.DpiX / c_StandaardDpi;
            m_FactorY = graphics.DpiY / c_StandaardDpi;
        }

        public bool GebruikScaling => m_FactorX != 1f || m_FactorY != 1f;

        public int ScaleWidth(int breedte) => (int)Math.Round(breedte * m_FactorX);

        public float ScaleWidth(float breedte) => breedte * m_FactorX;

        public int ScaleHeight(int hoogte) => (int)Math.Round(hoogte * m_FactorY);

        public float ScaleHeight(float hoogte) => hoogte * m_FactorY;
    }
}
