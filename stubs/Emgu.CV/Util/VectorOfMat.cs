// Stand-in for Emgu CV 3.x VectorOfMat: a list of matrices handed to CvInvoke.Merge.
using System.Collections.Generic;

namespace Emgu.CV.Util
{
    public class VectorOfMat
    {
        internal readonly List<Mat> Mats;

        public VectorOfMat(params Mat[] values)
        {
            Mats = new List<Mat>(values);
        }
    }
}
