// Stand-in of the Unity engine: Matrix4x4, written for this project's scripts.
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Matrix4x4 : IEquatable<Matrix4x4>
    {
        // Fields in column-major order, like Unity; mRC = row R, column C.
        public float m00;
        public float m10;
        public float m20;
        public float m30;
        public float m01;
        public float m11;
        public float m21;
        public float m31;
        public float m02;
        public float m12;
        public float m22;
        public float m32;
        public float m03;
        public float m13;
        public float m23;
        public float m33;

        public float this[int row, int column]
        {
            get { return this[row + column * 4]; }
            set { this[row + column * 4] = value; }
        }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return m00;
                    case 1: return m10;
                    case 2: return m20;
                    case 3: return m30;
                    case 4: return m01;
                    case 5: return m11;
                    case 6: return m21;
                    case 7: return m31;
                    case 8: return m02;
                    case 9: return m12;
                    case 10: return m22;
                    case 11: return m32;
                    case 12: return m03;
                    case 13: return m13;
                    case 14: return m23;
                    case 15: return m33;
                    default: throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: m00 = value; break;
                    case 1: m10 = value; break;
                    case 2: m20 = value; break;
                    case 3: m30 = value; break;
                    case 4: m01 = value; break;
                    case 5: m11 = value; break;
                    case 6: m21 = value; break;
                    case 7: m31 = value; break;
                    case 8: m02 = value; break;
                    case 9: m12 = value; break;
                    case 10: m22 = value; break;
                    case 11: m32 = value; break;
                    case 12: m03 = value; break;
                    case 13: m13 = value; break;
                    case 14: m23 = value; break;
                    case 15: m33 = value; break;
                    default: throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
        }

        public static Matrix4x4 zero { get { return new Matrix4x4(); } }

        public Vector4 GetColumn(int index) { return new Vector4(this[0, index], this[1, index], this[2, index], this[3, index]); }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 r = new Matrix4x4();
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    r[row, col] = a[row, 0] * b[0, col] + a[row, 1] * b[1, col] + a[row, 2] * b[2, col] + a[row, 3] * b[3, col];
            return r;
        }

        public static Vector4 operator *(Matrix4x4 m, Vector4 v)
        {
            return new Vector4(
                m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
                m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
                m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
                m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            float x = m00 * p.x + m01 * p.y + m02 * p.z + m03;
            float y = m10 * p.x + m11 * p.y + m12 * p.z + m13;
            float z = m20 * p.x + m21 * p.y + m22 * p.z + m23;
            float w = 1f / (m30 * p.x + m31 * p.y + m32 * p.z + m33);
            return new Vector3(x * w, y * w, z * w);
        }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
            float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
            float wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
            Matrix4x4 m;
            m.m00 = (1f - 2f * (yy + zz)) * s.x; m.m01 = 2f * (xy - wz) * s.y; m.m02 = 2f * (xz + wy) * s.z; m.m03 = pos.x;
            m.m10 = 2f * (xy + wz) * s.x; m.m11 = (1f - 2f * (xx + zz)) * s.y; m.m12 = 2f * (yz - wx) * s.z; m.m13 = pos.y;
            m.m20 = 2f * (xz - wy) * s.x; m.m21 = 2f * (yz + wx) * s.y; m.m22 = (1f - 2f * (xx + yy)) * s.z; m.m23 = pos.z;
            m.m30 = 0f; m.m31 = 0f; m.m32 = 0f; m.m33 = 1f;
            return m;
        }

        // 2x2 minors of the top two rows (s*) and bottom two rows (c*).
        void Minors(out double s0, out double s1, out double s2, out double s3, out double s4, out double s5,
                    out double c0, out double c1, out double c2, out double c3, out double c4, out double c5)
        {
            s0 = (double)m00 * m11 - (double)m10 * m01;
            s1 = (double)m00 * m12 - (double)m10 * m02;
            s2 = (double)m00 * m13 - (double)m10 * m03;
            s3 = (double)m01 * m12 - (double)m11 * m02;
            s4 = (double)m01 * m13 - (double)m11 * m03;
            s5 = (double)m02 * m13 - (double)m12 * m03;
            c0 = (double)m20 * m31 - (double)m30 * m21;
            c1 = (double)m20 * m32 - (double)m30 * m22;
            c2 = (double)m20 * m33 - (double)m30 * m23;
            c3 = (double)m21 * m32 - (double)m31 * m22;
            c4 = (double)m21 * m33 - (double)m31 * m23;
            c5 = (double)m22 * m33 - (double)m32 * m23;
        }

        public Matrix4x4 inverse { get { return Inverse(this); } }

        // Inverse by the adjugate; a singular matrix gives the zero matrix.
        public static Matrix4x4 Inverse(Matrix4x4 m)
        {
            double s0, s1, s2, s3, s4, s5, c0, c1, c2, c3, c4, c5;
            m.Minors(out s0, out s1, out s2, out s3, out s4, out s5, out c0, out c1, out c2, out c3, out c4, out c5);
            double det = s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
            if (det == 0.0 || double.IsNaN(det) || double.IsInfinity(det)) return zero;
            double k = 1.0 / det;
            Matrix4x4 r;
            r.m00 = (float)((m.m11 * c5 - m.m12 * c4 + m.m13 * c3) * k);
            r.m01 = (float)((-m.m01 * c5 + m.m02 * c4 - m.m03 * c3) * k);
            r.m02 = (float)((m.m31 * s5 - m.m32 * s4 + m.m33 * s3) * k);
            r.m03 = (float)((-m.m21 * s5 + m.m22 * s4 - m.m23 * s3) * k);
            r.m10 = (float)((-m.m10 * c5 + m.m12 * c2 - m.m13 * c1) * k);
            r.m11 = (float)((m.m00 * c5 - m.m02 * c2 + m.m03 * c1) * k);
            r.m12 = (float)((-m.m30 * s5 + m.m32 * s2 - m.m33 * s1) * k);
            r.m13 = (float)((m.m20 * s5 - m.m22 * s2 + m.m23 * s1) * k);
            r.m20 = (float)((m.m10 * c4 - m.m11 * c2 + m.m13 * c0) * k);
            r.m21 = (float)((-m.m00 * c4 + m.m01 * c2 - m.m03 * c0) * k);
            r.m22 = (float)((m.m30 * s4 - m.m31 * s2 + m.m33 * s0) * k);
            r.m23 = (float)((-m.m20 * s4 + m.m21 * s2 - m.m23 * s0) * k);
            r.m30 = (float)((-m.m10 * c3 + m.m11 * c1 - m.m12 * c0) * k);
            r.m31 = (float)((m.m00 * c3 - m.m01 * c1 + m.m02 * c0) * k);
            r.m32 = (float)((-m.m30 * s3 + m.m31 * s1 - m.m32 * s0) * k);
            r.m33 = (float)((m.m20 * s3 - m.m21 * s1 + m.m22 * s0) * k);
            return r;
        }



        public bool Equals(Matrix4x4 other)
        {
            for (int i = 0; i < 16; i++) if (!this[i].Equals(other[i])) return false;
            return true;
        }

        public override bool Equals(object other) { return other is Matrix4x4 && Equals((Matrix4x4)other); }

        public override int GetHashCode()
        {
            return GetColumn(0).GetHashCode() ^ (GetColumn(1).GetHashCode() << 2) ^ (GetColumn(2).GetHashCode() >> 2) ^ (GetColumn(3).GetHashCode() >> 1);
        }

        public override string ToString() { return ToString("F5"); }

        public string ToString(string format)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int row = 0; row < 4; row++)
                sb.Append(this[row, 0].ToString(format, c)).Append('\t').Append(this[row, 1].ToString(format, c)).Append('\t')
                  .Append(this[row, 2].ToString(format, c)).Append('\t').Append(this[row, 3].ToString(format, c)).Append('\n');
            return sb.ToString();
        }
    }
}
