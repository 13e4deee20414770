/// <summary>
/// A fixed-size array of any rank, indexed by an int[] of one index per dimension (row-major).
/// </summary>
public class MultidimensionalArray<T>
{
	private int[] lengths;
	private T[] values;

	public MultidimensionalArray(params int[] lengths)
	{
		this.lengths = lengths;
		int size = 1;
		foreach (int length in lengths)
			size *= length;
		values = new T[size];
	}

	public T Get(int[] index)
	{
		return values[Offset(index)];
	}

	public void Set(int[] index, T value)
	{
		values[Offset(index)] = value;
	}

	private int Offset(int[] index)
	{
		int offset = 0;
		for (int i = 0; i < lengths.Length; i++)
		{
			if (index[i] < 0 || index[i] >= lengths[i])
				throw new System.IndexOutOfRangeException();
			offset = offset * lengths[i] + index[i];
		}
		return offset;
	}
}
