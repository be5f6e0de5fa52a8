/*
 * Splits a value of type T into a list of byte-array chunks, given a size.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System.Collections.Generic;

  public interface IChunkDisassembler<in T>
  {
    IList<byte[]> Disassemble(T value, int size);
  }
}
