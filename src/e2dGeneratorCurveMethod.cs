/// <summary>
/// Lists the terrain curve generation methods, ending with a count entry.
/// </summary>
public enum e2dGeneratorCurveMethod {

    PERLIN,
    MIDPOINT,
    VORONOI,
    WALK,

    PEAKS,

    NUM_METHODS,

}
