/*
 * Switches a grid's double-buffered drawing on or off by setting its protected DoubleBuffered
 * property through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

//- V5.0.101

public static class DataGridViewExtensions
{
    public static void SetBufferedDrawing(this DataGridView grid, bool enabled)
    {
        Type type = typeof(DataGridView);
        string propertyName = "DoubleBuffered";
        // DoubleBuffered is protected, so reaching it needs NonPublic with Instance, plus
        // SetProperty to assign it.
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty;

        object[] args = new object[1];
        args[0] = enabled;
        // The single argument is the new value.
        type.InvokeMember(propertyName, flags, null, grid, args);
    }
}
