// Stand-in for the GDAL set-up: GDAL itself is not here, so there is nothing to initialise.
// In EvviRex.scenProc.DataModel (beside GdalRaster) so that both the worker and the editor see it.
namespace EvviRex.scenProc.DataModel
{
    public static class Gdal
    {
        public static void Initialize()
        {
        }
    }
}
