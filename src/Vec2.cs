namespace CoreNS
{

    using System;

    /// <summary>
    ///  2D Vector mathematics
    /// </summary>
    public sealed class Vec2
    {
        //unit vector cache
        private double cacheUnitX;
        private double cacheUnitY;
        private double cachedUnitVectorX;
        private double cachedUnitVectorY;

        //vector module cache
        private double cacheX;
        private double cacheY;
        private double cacheModule;
        
        private double rad2Deg;
        /// <summary>
        /// Counts every Vec2 constructed, across all instances; pim returns it.
        /// </summary>
        private double doublePi;
        public static int count;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public Vec2(double _x, double _y)
        {
            x = _x;
            y = _y;

            doublePi = Math.PI;
            rad2Deg = (180.0 / doublePi);
            count = count + 1;
        }
        /// <summary>
        /// Constructor
        /// sets both x and y to null
        /// </summary>
        public Vec2()
        {
            x = 0;
            y = 0;

            doublePi = Math.PI; 
            rad2Deg = (180.0 / doublePi);
            count = count + 1;
        }
        #endregion
		
        #region Properties
        ///<summary>
        /// x coordinate
        ///</summary>
        public double x
        {
            get;
            set;
        }


        /// <summary>
        /// y coordinate
        /// </summary>
        public double y
        {
            get;
            set;
        }
        #endregion

        #region Operation

        public static int pim()
        {
            return count;
        }
        /// <summary>
        /// Module (magnitud) - distance from point <0,0> to vector
        /// </summary>
        public double Module()
        {
            double resultado;
            // The cache starts at (0, 0) with module 0, which is the right value for that vector.
            if (x == cacheX && y == cacheY) {

                resultado = cacheModule;
            }else{
                resultado = Math.Sqrt(x * x + y * y);

                cacheX = x;
                cacheY = y;
                cacheModule = resultado;
            }

            return resultado; 
        }

        /// <summary>
        /// Unit vector - same direction that <b>this</b>.<br/>
        /// Guarda no caso de <b>x</b> e <b>y</b> serem iguais aos dos valores do cache retorna os valores em cache
        /// caso contrario calcula o unitario e atualiza o cache.
        /// </summary>
        public Vec2 Unit()
        {
            return Unit(new Vec2());
        }
			
			
        /// <summary>
        /// Unit vector - same direction that <b>this</b>.<br/>
        /// If the value of <i>x</i> and <i>y</i> are equals to the values in the cache it returns the cached values.
        /// Otherwise recalculate the unit value and update the cache.
        /// </summary>
        /// <param name="vectorToBeSetted">vector to be set with the result</param>
        public Vec2 Unit(Vec2 vectorToBeSetted)
        {
            // A zero vector divides by a module of 0, giving NaN components.
            double resultX, resultY;


            // The unit cache also starts at (0, 0), so for a zero vector the cached (0, 0) is
            // returned without dividing.
            if (x == cacheUnitX && y == cacheUnitY) {
                resultX = cachedUnitVectorX;
                resultY = cachedUnitVectorY;
            }else{
                resultX = x / Module();
                resultY = y / Module();

                cachedUnitVectorX = resultX;
                cachedUnitVectorY = resultY;

                cacheUnitX = x;
                cacheUnitY = y;
            }

            vectorToBeSetted.SetValues(resultX, resultY);

            return vectorToBeSetted;

        }

        /// <summary>
        /// Set module (magnitude).
        /// </summary>
        public void SetModule(double newModule)
        {
            // Normalises in place, then scales; e.g. (3, 4) with newModule 10 gives (6, 8).
            var unitario = this.Unit(this);
            x = unitario.x * newModule;
            y = unitario.y * newModule;
        }
			
			
        /// <summary>
        /// Set i and j vector compontentes values.
        /// </summary>
        public void SetValues(double _x, double _y)
        {
            x = _x;
            y = _y;
        }

        /// <summary>
        /// Dot product
        /// Guarda um vetor que e o resultado do simbolo (·) entre dois vetores.
        /// </summary>
        /// <param name="vector">-> Vector position</param>

        public double DotProduct(Vec2 vector)
        {
            var result = ((this.x * vector.x) + (this.y * vector.y));
            return result;
        }

        /// <summary>
        /// Distance.
        /// </summary>
        public Vec2 Distance(Vec2 pointEnd)
        {
            return this.Distance(pointEnd, new Vec2());
        }


        /// <summary>
        /// Guarda um vetor que representa a distancia do <b>this</b> até passado por como parametro.
        /// </summary>
        /// <param name="pointEnd">-> Vector position</param>
        /// <param name="vectorToBeSetted">-> Vector result</param>
        public Vec2 Distance(Vec2 pointEnd, Vec2 vectorToBeSetted)
        {
            var limitPointX = this.x;
            var limitPointY = this.y;

            vectorToBeSetted.SetValues((pointEnd.x - limitPointX),( pointEnd.y - limitPointY));

            return vectorToBeSetted;
        }

        /// <summary>
        /// Guarda um clone do vetor <b>this</b>
        /// </summary>
        public Vec2 Clone()
        {
            return Clone(new Vec2());
        }

        /// <summary>
        /// Guarda um clone do vetor <b>this</b> no vetor passado como parametro.
        /// </summary>
        public Vec2 Clone(Vec2 vectorToBeSetted)
        {
            var actualX = this.x;
            var actualY = this.y;
            vectorToBeSetted.SetValues(actualX, actualY);

            return vectorToBeSetted;
        }

        /// <summary>
        /// Guarda o inverso do vetor.
        /// </summary>
        public Vec2 Inverse()
        {
            return Inverse(new Vec2());
        }


        /// <summary>
        /// Guarda no vetor passado como parametro o inverso (oposto) do vetor <b>this</b>.<br/>
        /// </summary>
        public Vec2 Inverse(Vec2 vectorToBeSetted)
        {
            var actualX = this.x;
            var actualY = this.y;
            vectorToBeSetted.SetValues(
                ( actualX * -1),
                ( actualY * -1));

            return vectorToBeSetted;
        }

        /// <summary>
        /// Guarda o vetor ortogonal ao <b>this</b>.
        /// <b>Aqui é uma mudança de base no plano dos vetores</b> 
        /// </summary>
        public Vec2 Orthogonal()
        {
            return this.Orthogonal(new Vec2());
        }

        /// <summary>
        /// Guarda no vetor passado como parametro o vetor ortogonal ao <b>this</b>. 
        /// <b>Aqui é uma mudança de base no plano dos vetores</b> 
        /// </summary>
        public Vec2 Orthogonal(Vec2 vectorToBeSetted)
        {
            var actualX = this.x;
            var actualY = this.y;

            vectorToBeSetted.x = ( actualY * -1);
            vectorToBeSetted.y = actualX;

            return vectorToBeSetted;
        }

        /// <summary>
        /// Adicionar um vetor ao <b>this</b>.
        /// </summary>
        /// <param name="vector">-> Another vector</param>
        public void Add(Vec2 vector)
        {
            this.x = (this.x + vector.x);
            this.y = (this.y + vector.y);
        }

        /// <summary>
        /// Subtrai dos componentes i e j do <b>this</b> os componentes i e j do vetor passado como parametro.  
        /// </summary>
        public void Sub(Vec2 vector)
        {
            this.x = ( this.x - vector.x);
            this.y = ( this.y - vector.y);
        }

        /// <summary>
        /// Escalar (multiplica os componentes i e j do vetor)
        /// </summary>
        public void Dot(double number)
        {
            this.x = ( this.x * number);
            this.y = ( this.y * number);
        }

        /// <summary>
        /// Escalar (multiplica os componentes i e j do vetor)
        /// </summary>
        public void Dot(int number)
        {
            this.x = ( this.x * number);
            this.y = ( this.y * number);
        }

        /// <summary>
        /// Divide os componentes i e j por um número.
        /// </summary>
        public void Div(double number) {
            this.x = ( this.x / number);
            this.y = ( this.y / number);
        }

        /// <summary>
        /// Divide os componentes i e j por um número.
        /// </summary>
        public void Div(int number) {
            this.x = ( this.x / number);
            this.y = ( this.y / number);
        }
			
        /// <summary>
        /// Obtém em radianos o angulo do vetor em relação ao eixo [<b>x</b>].
        /// <b>(direção -> para baixo <- no eixo y da tela)</b>
        /// [Evitar utilizar FLOAT por consequencia de perda de precisão]
        /// </summary>
        public double Angle()
        {
            var angle = Math.Atan2( y, x);

            return angle;
        }

        /// <summary>
        /// Converte valor de 2π radianos para de 0 até -+180 graus. 
        /// [Evitar utilizar FLOAT por consequencia de perda de precisão]
        /// </summary>
        public double DegAngle() //conversão do graus[-180, 180]
        {
            var grausAngle = Angle();

            var degAngle = (grausAngle * rad2Deg);

            return degAngle;
        }

        public override string ToString()
        {
            return string.Format("[Vec2: x={0}, y={1}]", x, y);
        }

        #endregion
        #region Object override methods

        public override bool Equals(object obj)
        {

            // A null or non-Vec2 obj makes vector null; reading its x throws, and the catch
            // returns false.
            try
            {
                var vector = obj as Vec2;

                var equalX = this.x == vector.x;
                var equalY = this.y == vector.y;

                return equalX && equalY;
            
            }
            catch (Exception)
            {
               return false;
            }
        }
        #endregion
    }
}
