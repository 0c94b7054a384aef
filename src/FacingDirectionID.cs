/// <summary>
/// Which way a sprite faces, or which way it is turning.
/// </summary>
public enum FacingDirectionID
{
    Left,
    Right,
    FlippingLeft,
    FlippingRight
}
