namespace EvviRex.Geometry
{
    /// <summary>
    /// An axis-aligned box from its lower corner min to its upper corner max.
    /// </summary>
    public struct BoundingBox
    {
        public Vector3D min;
        public Vector3D max;

        public Vector3D Center
        {
            get { return new Vector3D((min.x + max.x) / 2.0, (min.y + max.y) / 2.0, (min.z + max.z) / 2.0); }
        }
    }
}
