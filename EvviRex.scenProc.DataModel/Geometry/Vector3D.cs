namespace EvviRex.Geometry
{
    /// <summary>
    /// A position; for geographic use x is the longitude and y the latitude in degrees.
    /// </summary>
    public struct Vector3D
    {
        public double x;
        public double y;
        public double z;

        public Vector3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
