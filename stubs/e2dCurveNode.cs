// Plain stand-in for the 2D terrain tool's curve node: src/ only declares a list of it.
public class e2dCurveNode {
}
