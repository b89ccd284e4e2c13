// Stand-in for Emgu CV 3.x CvInvoke: only Merge, which interleaves single-channel matrices into one.
using System;
using Emgu.CV.Util;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        public static void Merge(VectorOfMat mv, Mat dst)
        {
            var first = mv.Mats[0];
            var n = mv.Mats.Count;
            var size = first.ElementSize;
            dst.Allocate(first.Rows, first.Cols, first.Depth, n);
            for (var c = 0; c < n; c++)
            {
                for (var i = 0; i < first.Rows * first.Cols; i++)
                {
                    Buffer.BlockCopy(mv.Mats[c].Data, i * size, dst.Data, (i * n + c) * size, size);
                }
            }
        }
    }
}
