/// <summary>
/// Lists the shapes available for Voronoi terrain peaks.
/// </summary>
public enum e2dVoronoiPeakType {

    LINEAR,
    SINE,
    QUADRATIC

}
