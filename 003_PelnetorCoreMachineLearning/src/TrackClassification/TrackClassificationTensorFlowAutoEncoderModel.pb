
C
InputPlaceholder*
dtype0* 
shape:ÿÿÿÿÿÿÿÿÿ

"
OutputIdentityInput*
T0