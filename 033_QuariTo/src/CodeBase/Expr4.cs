using System.Runtime.InteropServices;
using System.Text;

namespace CodeBase
{
	/// <summary>
	/// expr4 objects are the abstraction for dBASE style expressions, parsed and evaluated
	/// by the native CodeBase library.
	/// </summary>
	public class Expr4
	{
		/// <summary>
		/// Zero means no parsed expression is held. parse refuses to overwrite a non-zero value,
		/// and free puts it back to zero.
		/// </summary>
		private int expr;  // This stores the hexadecimal address of the C structure (EXPR4* expr).

		[DllImport("c4dll.dll")]
		private static extern int expr4parseLow( 
			[MarshalAs(UnmanagedType.I4)]
			int data4,
			[MarshalAs(UnmanagedType.LPStr)]
			string expression, 
			[MarshalAs(UnmanagedType.I4)]
			int tagFile );

		[DllImport("c4dll.dll")]
		private static extern double expr4double(
			[MarshalAs(UnmanagedType.I4)]
			int expr );

		[DllImport("c4dll.dll")]
		private static extern int expr4dataCB(
			[MarshalAs(UnmanagedType.I4)]
			int expr );

		[DllImport("c4dll.dll")]
		private static extern void expr4freeCB(
			[MarshalAs(UnmanagedType.I4)]
			int expr );

		[DllImport("c4dll.dll")]
		private static extern int expr4lenCB(
			[MarshalAs(UnmanagedType.I4)]
			int expr );

		[DllImport("c4dll.dll")]
		private static extern short expr4nullLow(
			[MarshalAs(UnmanagedType.I4)]
			int expr,
			[MarshalAs(UnmanagedType.I2)]
			short forAdd );

		[DllImport("c4dll.dll")]
		private static extern void expr4sourceW( 
			[MarshalAs(UnmanagedType.I4)]
			int expr,
			StringBuilder buff );

		[DllImport("c4dll.dll")]
		private static extern void expr4strW(
			[MarshalAs(UnmanagedType.I4)]
			int expr,
			StringBuilder buff );

		[DllImport("c4dll.dll")]
		private static extern short expr4typeCB(
			[MarshalAs(UnmanagedType.I4)]
			int expr );
		
		[DllImport("c4dll.dll")]
		private static extern int expr4true(
			[MarshalAs(UnmanagedType.I4)]
			int expr );

		/// <summary>
		/// expr4 default constructor.
		/// </summary>
		public Expr4()
		{
			expr = 0;
		}
		
		/// <summary>
		/// A constructor that takes the hex address of a C++ EXPR4* object.  This constructor has 
		/// been designed for internal use by CodeBase.
		/// </summary>
		public Expr4(int ex)
		{
			expr = ex;
		}
		
		/// <summary>
		/// Returns the address of the underlying C EXPR4 structure.
		/// The value is internal and should be used only for CodeBase expr4 objects.
		/// </summary>
		public int EXPR4
		{
			get
			{
				return expr;
			}
		}

		/// <summary>
		/// Expr4 object constructor.  Parses the expression against the given open Data4 object.
		/// </summary>
		public Expr4( Data4 d, string expression )
		{
			// Unlike parse, this does not check that the data file is open or read its error code,
			// so callers check the result with isValid.
			expr = expr4parseLow(d.dat(), expression, 0 );
		}

		/// <summary>
		/// Evaluates the expression as a double.
		/// </summary>
		static public explicit operator double( Expr4 a )
		{
			return expr4double( a.expr );
		}


		/// <summary>
		/// This function returns the Data4 object associated with the Expr4 object.
		/// </summary>
		public Data4 data()
		{
			// Each call wraps the native data file address in a new Data4, so two calls give two
			// separate Data4 objects.
			Data4 d = new Data4( expr4dataCB( expr ) );
			return d;
		}

		/// <summary>
		/// This function frees the Expr4 object.
		/// </summary>
		public void free()
		{
			// After this the object can be given a new expression through parse.
			expr4freeCB( expr );
			expr = 0;  // Reset the cpp Expr4 object address to 0.
		}

		/// <summary>
		/// This function returns the length (in bytes) of the expression's storage space.
		/// </summary>
		public int len()
		{
			return expr4lenCB( expr );
		}

		/// <summary>
		/// This function creates the internal parsed version of the expression against the
		/// given data file.  Returns an error code when the data file is not open or this
		/// object already holds a parsed expression; otherwise the data file's error code.
		/// </summary>
		public int parse( Data4 db, string expression )
		{
			// An object that already holds an expression must be freed before it can parse again.
			// On success the result is the data file's own error code.
			int returnValue;

			if( db.dat() == 0 )
			{
				Error4 e = new Error4();
				returnValue =  e.throwError( -970, 60027 );
			}
			else if ( expr != 0 ) // Check to see if the same CodeBase object is used for multiple Expr4 objects.
			{
				Error4 e = new Error4();
				returnValue =  e.throwError( -910, 60025 );
			}
			else
			{
				expr = expr4parseLow( db.dat(), expression, 0 );
				returnValue = db.getErrorCode();
			}

			return returnValue;
		}

		/// <summary>
		/// This function tests whether the expression was created successfully.
		/// Returns 0 when the expression was not created properly.
		/// </summary>
		public int isValid()
		{
			if ( expr == 0 )  // If the member EXPR4 expr == 0, then it is NOT VALID!!!!!
			{
				return 0;	// NOT Valid
			}
		
			return 1;  // IF EXPR4* expr does not point to 0x00000000 then it is VALID!!
		}

		/// <summary>
		/// This functions tests to see if the parsed expression would create a null return value.
		/// </summary>
		public short isNull()
		{
			return expr4nullLow( expr, 1 );
		}

		/// <summary>
		/// This function retrieves the source string that was used to create the internal parsed
		/// version of the expression.
		/// </summary>
		public string source()
		{
			// The source is read into a buffer with a fixed capacity of 512 characters.
			StringBuilder buff = new StringBuilder( 512 );
			expr4sourceW( expr, buff );
			return buff.ToString();
		}

		/// <summary>
		/// This function returns the byte representation of the expression.
		/// </summary>
		public string str()
		{
			// The buffer is sized from len(), and the result is cut to exactly len() characters.
			StringBuilder buff = new StringBuilder( this.len() );
			expr4strW( expr, buff );
			return buff.ToString(0, this.len());
		}

		/// <summary>
		/// Returns the dBASE expression type for the expression.
		/// </summary>
		public char type()
		{
			// The native type code is cast straight to a character.
			return (char) expr4typeCB( expr );
		}

		/// <summary>
		/// This function tests to see if the parsed expression would return a true value.
		/// </summary>
		public int isTrue()
		{
			return expr4true( expr );
		}
	}
}
