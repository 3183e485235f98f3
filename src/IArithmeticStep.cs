/// <summary>
/// Settings and label shared by the four arithmetic step classes.
/// </summary>
public interface IArithmeticStep
{
    string LabelText { get; }
    string Variable { get; set; }
    string Amount { get; set; }
    bool UseFloatingPoint { get; set; }
}
