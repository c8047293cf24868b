/*
 * Marks a type that exposes a settable list of Connection values.
 */
using System.Collections.Generic;

namespace Access.Draft
{
    public interface IConnectable
    {
        List<Connection> Connections { get; set; }
    }
}
